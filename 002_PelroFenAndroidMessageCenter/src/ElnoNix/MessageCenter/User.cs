/*
 * Exposes the Java class com.elnonix.messagecenter.User to .NET through JNI. Instance properties
 * and methods forward their calls to Java through the static _members table. The static n_*
 * callbacks, created lazily by the Get*Handler methods, let Java calls reach managed overrides.
 * The OnUserUpdated event wraps each Action<bool> in a Listener peer and passes it to AddListener.
 * It also records that peer in eventHandlers, so that removing the event can give the same peer to
 * RemoveListener. IListenerInvoker wraps Java objects that implement the listener, and
 * IListenerImplementor turns Java callbacks into EventHandler calls that carry User.EventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']"
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/User", DoNotGenerateAcw=true)]
	public class User : global::Java.Lang.Object {
		
		/// <summary>
		/// Maps each subscribed delegate to the Listener peer built for it, so unsubscribing can
		/// pass that same Java object to RemoveListener. Keys compare by delegate equality, so two
		/// equal delegates count as one key.
		/// </summary>
		Dictionary<global::System.Action<bool>, global::ElnoNix.MessageCenter.User.Listener> eventHandlers = new Dictionary<global::System.Action<bool>, global::ElnoNix.MessageCenter.User.Listener> ();

		public	event	global::System.Action<bool> OnUserUpdated {
			add {
				// Every subscription gets its own peer, which wraps the delegate as it was given.
				global::ElnoNix.MessageCenter.User.Listener wrapperType = new global::ElnoNix.MessageCenter.User.Listener (value); 
				AddListener (wrapperType);
				// Dictionary.Add throws ArgumentException when an equal delegate is already a key,
				// and AddListener has already been called by then.
				eventHandlers.Add (value, wrapperType);
			}
			remove {
				// Removing a delegate that was never added, or was already removed, does nothing
				// and makes no Java call.
				if (!eventHandlers.ContainsKey (value))
					return;
				RemoveListener (eventHandlers [value]);
				eventHandlers.Remove (value);
			}
		}

		internal	new	static	IntPtr	class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
		/// binding stands for, and both come from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is no public constructor, so instances come from existing Java references. The
		/// transfer argument says whether this wrapper takes ownership of the reference.
		/// </summary>
		protected User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Cached delegate for n_GetId. GetGetIdHandler creates it on the first request and returns
		/// the same one afterwards.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the handler name in the Register attribute on Id's
		/// getter, which lets Java's getId reach a managed override.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Called from Java. Finds the managed wrapper for native__this without taking ownership,
		/// reads Id (which may be overridden) and returns it as a new Java string.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.MessageCenter.User __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='getId' and count(parameter)=0]"
		public virtual unsafe string Id {
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				try {
					// Calls getId virtually on the Java object. GetString with TransferLocalRef
					// takes the returned local reference and releases it after converting it.
					JniObjectReference native_value =	_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_value.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_IsUserCreated, filled by GetIsUserCreatedHandler. The static
		/// IsCreated property below does not use it.
		/// </summary>
		static Delegate? cb_isUserCreated;
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='isCreated' and count(parameter)=0]"
		public static unsafe bool IsCreated {
			[Register ("isCreated", "()Z", "")]
			get {
				const string __id = "isCreated.()Z";
				try {
					// This is a static Java call, so no instance is involved. Its Register
					// attribute names no handler, so Java cannot route it to managed code.
					return _members.StaticMethods.InvokeBooleanMethod (__id, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='isUserCreated' and count(parameter)=0]"
		static Delegate GetIsUserCreatedHandler ()
		{
			if (cb_isUserCreated == null)
				cb_isUserCreated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUserCreated);
			return cb_isUserCreated;
		}

		/// <summary>
		/// Java-to-managed entry for isUserCreated. It returns IsUserCreated, possibly overridden,
		/// from the wrapper found for native__this.
		/// </summary>
		static bool n_IsUserCreated (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.MessageCenter.User __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUserCreated;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsUserCreated {
			[Register ("isUserCreated", "()Z", "GetIsUserCreatedHandler")]
			get {
				const string __id = "isUserCreated.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate? cb_getPassword;
#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassword);
			return cb_getPassword;
		}

		/// <summary>
		/// Same pattern as n_GetId, applied to Password.
		/// </summary>
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.MessageCenter.User __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Password);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='getPassword' and count(parameter)=0]"
		public virtual unsafe string Password {
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				try {
					JniObjectReference native_value =	_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (native_value.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_AddListener..., created on first use by the handler getter below.
		/// </summary>
		static Delegate? cb_addListener_Lcom_elnonix_messagecenter_User_Listener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_elnonix_messagecenter_User_Listener_Handler ()
		{
			if (cb_addListener_Lcom_elnonix_messagecenter_User_Listener_ == null)
				cb_addListener_Lcom_elnonix_messagecenter_User_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_elnonix_messagecenter_User_Listener_);
			return cb_addListener_Lcom_elnonix_messagecenter_User_Listener_;
		}

		/// <summary>
		/// Java-to-managed entry for addListener. It looks up both the target and the listener
		/// without taking ownership, then calls the managed AddListener.
		/// </summary>
		static void n_AddListener_Lcom_elnonix_messagecenter_User_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.MessageCenter.User __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.MessageCenter.User.IListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User.IListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.messagecenter.User.Listener']]"
		[Register ("addListener", "(Lcom/elnonix/messagecenter/User$Listener;)V", "GetAddListener_Lcom_elnonix_messagecenter_User_Listener_Handler")]
		public virtual unsafe void AddListener (global::ElnoNix.MessageCenter.User.IListener? listener)
		{
			const string __id = "addListener.(Lcom/elnonix/messagecenter/User$Listener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener goes to Java as a null reference (IntPtr.Zero). Otherwise the
				// peer's JNI handle is passed.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the Java call has returned, so its
				// handle stays valid while Java uses it.
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate? cb_removeListener_Lcom_elnonix_messagecenter_User_Listener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_elnonix_messagecenter_User_Listener_Handler ()
		{
			if (cb_removeListener_Lcom_elnonix_messagecenter_User_Listener_ == null)
				cb_removeListener_Lcom_elnonix_messagecenter_User_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_elnonix_messagecenter_User_Listener_);
			return cb_removeListener_Lcom_elnonix_messagecenter_User_Listener_;
		}

		/// <summary>
		/// Java-to-managed entry for removeListener, resolved the same way as n_AddListener.
		/// </summary>
		static void n_RemoveListener_Lcom_elnonix_messagecenter_User_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.MessageCenter.User __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.MessageCenter.User.IListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User.IListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.messagecenter.User.Listener']]"
		[Register ("removeListener", "(Lcom/elnonix/messagecenter/User$Listener;)V", "GetRemoveListener_Lcom_elnonix_messagecenter_User_Listener_Handler")]
		public virtual unsafe void RemoveListener (global::ElnoNix.MessageCenter.User.IListener? listener)
		{
			const string __id = "removeListener.(Lcom/elnonix/messagecenter/User$Listener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Handles the argument the same way as AddListener: null is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		global::ElnoNix.MessageCenter.User.IListenerImplementor __CreateIListenerImplementor ()
		{
			return new global::ElnoNix.MessageCenter.User.IListenerImplementor (this);
		}

		/// <summary>
		/// JNI member table for com/elnonix/messagecenter/User. Every forwarding call and class
		/// handle in User's own members goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/User", typeof (User));

		/// <summary>
		/// Java listener peer that passes each onUserUpdated(success) call on to a single
		/// Action&lt;bool&gt;. The OnUserUpdated event creates one per subscription.
		/// </summary>
		internal class Listener : global::Java.Lang.Object, global::ElnoNix.MessageCenter.User.IListener {

			Action<bool> listener;

			public Listener (Action<bool> listener)
			{
				this.listener = listener;
			}

			public void OnUserUpdated (bool success)
			{
				// A null action is ignored, so a Listener built with null does nothing.
				if (listener != null)
					listener (success);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User.Listener']"
		[global::Android.Runtime.Register ("com/elnonix/messagecenter/User$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			
			/// <summary>
			/// java_class_ref is the User$Listener class itself and is used to check handles. The
			/// instance field class_ref holds a global reference to the object's actual class for
			/// method lookups.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static new global::ElnoNix.MessageCenter.User.IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User.IListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects any handle whose object is not a User$Listener, throwing
				// InvalidCastException with the real class name before the base constructor stores
				// the handle.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.messagecenter.User.Listener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once, because resetting it to zero makes
			/// a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Gets the object's class as a local reference and promotes it to a global one in
				// class_ref, kept for later GetMethodID calls. Then it frees the local reference.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onUserUpdated_Z;
			static Delegate GetOnUserUpdated_ZHandler ()
			{
				if (cb_onUserUpdated_Z is null)
					cb_onUserUpdated_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUserUpdated_Z);
				return cb_onUserUpdated_Z;
			}

			/// <summary>
			/// Java-to-managed entry for onUserUpdated on any managed IListener. The Register
			/// attribute on IListener.OnUserUpdated names GetOnUserUpdated_ZHandler as its source.
			/// </summary>
			static void n_OnUserUpdated_Z (IntPtr jnienv, IntPtr native__this, bool success)
			{
				global::ElnoNix.MessageCenter.User.IListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.User.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnUserUpdated (success);
			}

			/// <summary>
			/// Method ID of onUserUpdated(Z)V, looked up on class_ref the first time OnUserUpdated
			/// runs and cached for each invoker.
			/// </summary>
			IntPtr id_onUserUpdated_Z;
			public unsafe void OnUserUpdated (bool success)
			{
				if (id_onUserUpdated_Z == IntPtr.Zero)
					id_onUserUpdated_Z = JNIEnv.GetMethodID (class_ref, "onUserUpdated", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (success);
				// Calls onUserUpdated on the wrapped Java object, passing the single boolean built
				// above.
				JNIEnv.CallVoidMethod (Handle, id_onUserUpdated_Z, __args);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/User$Listener", typeof (IListenerInvoker));
		}
		
		
		/// <summary>
		/// Carries the success flag from onUserUpdated to the EventHandler subscribers of
		/// IListenerImplementor.
		/// </summary>
		public class EventArgs : global::System.EventArgs {
			
			public EventArgs (bool success)
			{
				this.success = success;
			}
			
			bool success;
			public bool Success {
				get { return success; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/elnonix/messagecenter/User_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			object sender;

			/// <summary>
			/// The base call starts creating a Java User_ListenerImplementor and owns its local
			/// reference. The body then finishes its no-argument construction before storing
			/// sender.
			/// </summary>
			public IListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/messagecenter/User_ListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Android.Runtime.IJavaObject) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			public void OnUserUpdated (bool success)
			{
				// Copies Handler to a local first, so it cannot turn null between the check and
				// the call. With no handler attached, the callback does nothing.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::ElnoNix.MessageCenter.User.EventArgs (success));
			}
#pragma warning restore 0169

			/// <summary>
			/// True when no handler is attached to the implementor.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.Handler == null;
			}

			public System.EventHandler<global::ElnoNix.MessageCenter.User.EventArgs>? Handler;
		}

		/// <summary>
		/// Links the Java interface User$Listener to IListenerInvoker, which wraps Java objects
		/// that implement it.
		/// </summary>
		[Register ("com/elnonix/messagecenter/User$Listener", "", "ElnoNix.MessageCenter.User/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='User.Listener']/method[@name='onUserUpdated' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onUserUpdated", "(Z)V", "GetOnUserUpdated_ZHandler:ElnoNix.MessageCenter.User/IListenerInvoker, PelroFen.Android.MessageCenter")]
			void OnUserUpdated (bool success);
		}

	}
}
