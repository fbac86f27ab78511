/*
 * Wraps a Java class that holds a group of notification action buttons, and its nested builder, so
 * .NET code can create and read them through JNI. A caller gets a Builder from NewBuilder or the
 * Builder constructor, adds buttons with AddNotificationActionButton, and calls Build to get the
 * group. The group has no public constructor, so a group reaches .NET as a wrapper around an
 * existing Java object. Each managed call looks up a Java method by its name-and-signature key in
 * the static _members cache and invokes it. The n_ methods run the other way: Java calls reach a
 * managed subclass's overrides through the delegates that their handler methods cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationActionButtonGroup", DoNotGenerateAcw=true)]
	public class NotificationActionButtonGroup : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared _members cache; the new modifier
		/// hides any inherited member with the same name.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object this class's own member cache, so inherited calls
			// resolve methods against this Java class.
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, this lets the runtime tell whether the object is the
		/// bound type itself or a managed subclass, which decides between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected NotificationActionButtonGroup (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for n_GetNotificationActionButtons, created on first request; the static field
		/// keeps it reachable for as long as Java may call it.
		/// </summary>
		static Delegate? cb_getNotificationActionButtons;
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Push.Notifications.NotificationActionButton> NotificationActionButtons {
			// The third Register argument names the handler method that the runtime asks for the
			// native callback when a managed subclass overrides this getter.
			[Register ("getNotificationActionButtons", "()Ljava/util/List;", "GetGetNotificationActionButtonsHandler")]
			get {
				global::Java.Interop.JniArgumentValue* __args = null;

			// The key is the method name, a dot, and the JNI signature. It must match the Java
			// method exactly, or the lookup fails at run time.
			const string __id = "getNotificationActionButtons.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the returned local reference to the list wrapper, so
					// the reference is not leaked and not freed twice.
					return Android.Runtime.JavaList<global::ElnoNix.Push.Notifications.NotificationActionButton>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? GetGetNotificationActionButtonsHandler ()
		{
			// The delegate is built once and the same instance is reused for every later request.
			if (cb_getNotificationActionButtons is null)
				cb_getNotificationActionButtons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationActionButtons);
			return cb_getNotificationActionButtons;
		}

		static nint n_GetNotificationActionButtons (nint jnienv, nint native__this)
		{
			// Java owns the reference to this object, so DoNotTransfer finds or creates the
			// managed wrapper without taking the reference over.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the managed property, so a subclass override supplies the list. The
			// list is then turned back into a Java list local reference for the Java caller.
			return global::Android.Runtime.JavaList<global::ElnoNix.Push.Notifications.NotificationActionButton>.ToLocalJniHandle (__this.NotificationActionButtons);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/elnonix/push/notifications/NotificationActionButtonGroup$Builder;", "")]
		public static unsafe global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder? NewBuilder ()
		{
			// This is a static call with no arguments, so null stands in for the argument array;
			// the wrapper of the result takes over the returned local reference.
			const string __id = "newBuilder.()Lcom/elnonix/push/notifications/NotificationActionButtonGroup$Builder;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the JNI class name to this managed type. Every lookup above goes through this
		/// cache, so the string must match the Java class's binary name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationActionButtonGroup", typeof (global::ElnoNix.Push.Notifications.NotificationActionButtonGroup));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationActionButtonGroup$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {


			/// <summary>
			/// JNI handle of the nested Java builder class, read from the builder's own _members
			/// cache.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap a builder that Java created.
			/// </summary>
			protected Builder (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup.Builder']/constructor[@name='NotificationActionButtonGroup.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, as when Java created the object first and the
				// runtime is building its managed peer, no second Java object is made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than as the plain builder.
				var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle has to be in place before FinishCreateInstance, which runs the Java
				// constructor on this object.
				SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			static Delegate? cb_addNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup.Builder']/method[@name='addNotificationActionButton' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationActionButton']]"
			[Register ("addNotificationActionButton", "(Lcom/elnonix/push/notifications/NotificationActionButton;)Lcom/elnonix/push/notifications/NotificationActionButtonGroup$Builder;", "GetAddNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder? AddNotificationActionButton (global::ElnoNix.Push.Notifications.NotificationActionButton? action)
			{
				const string __id = "addNotificationActionButton.(Lcom/elnonix/push/notifications/NotificationActionButton;)Lcom/elnonix/push/notifications/NotificationActionButtonGroup$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null action is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the action's wrapper alive until the Java call returns, so its handle
					// cannot be released during the call.
					GC.KeepAlive (action);
				}
			}

			static Delegate? GetAddNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_Handler ()
			{
				if (cb_addNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_ is null)
					cb_addNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_);
				return cb_addNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_;
			}

			static nint n_AddNotificationActionButton_Lcom_elnonix_push_notifications_NotificationActionButton_ (nint jnienv, nint native__this, nint native_action)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The action reference also belongs to the Java caller, so it is borrowed with
				// DoNotTransfer.
				var action = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (native_action, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.AddNotificationActionButton (action);
				// Returns a new local reference to the builder's Java peer, which the Java caller
				// owns once the callback returns.
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			static Delegate? cb_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButtonGroup.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/push/notifications/NotificationActionButtonGroup;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButtonGroup? Build ()
			{
				const string __id = "build.()Lcom/elnonix/push/notifications/NotificationActionButtonGroup;";
				// Build takes no arguments. The wrapper of the result takes over the returned
				// local reference to the new group.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? GetBuildHandler ()
			{
				if (cb_build is null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			static nint n_Build (nint jnienv, nint native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.Build ();
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Separate cache for the nested builder class; the $ in the name is how JNI spells a
			/// nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationActionButtonGroup$Builder", typeof (global::ElnoNix.Push.Notifications.NotificationActionButtonGroup.Builder));
		}
	}
}
