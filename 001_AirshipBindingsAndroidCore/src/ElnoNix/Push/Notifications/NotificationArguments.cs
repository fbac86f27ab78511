/*
 * Wraps a Java class that carries the details for posting one notification: the push message, a
 * channel id, a tag and numeric id, and a long-running-task flag. The static NewBuilder takes the
 * message, the Builder setters fill in the rest, and Build returns the finished arguments; the
 * Builder has no public constructor, so NewBuilder is the way to get one from .NET. Each property
 * getter looks up its Java getter by name and signature in the static _members cache and converts
 * the result, taking over any returned local reference. Going the other way, the n_ callbacks let
 * Java calls reach a managed subclass's overrides. They convert Java arguments into .NET values
 * and results back into new Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationArguments", DoNotGenerateAcw=true)]
	public class NotificationArguments : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared _members cache.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member cache, so inherited calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell whether this object is the bound
		/// type itself or a managed subclass. That decides whether each Invoke call is made
		/// virtually or non-virtually.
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
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// owns the reference.
		/// </summary>
		protected NotificationArguments (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for n_GetMessage, created on first request by
		/// GetGetMessageHandler.
		/// </summary>
		static Delegate? cb_getMessage;
		public virtual unsafe global::ElnoNix.Push.PushMessage? Message {
			// The handler name in Register is what the runtime calls when a managed subclass
			// overrides this getter.
			[Register ("getMessage", "()Lcom/elnonix/push/PushMessage;", "GetGetMessageHandler")]
			get {
				global::Java.Interop.JniArgumentValue* __args = null;

			// The key must be the method name, a dot, and the exact JNI signature, or the lookup
			// fails at run time.
			const string __id = "getMessage.()Lcom/elnonix/push/PushMessage;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Finds or creates the PushMessage wrapper for the returned object;
					// TransferLocalRef hands it the local reference so nothing is leaked.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? GetGetMessageHandler ()
		{
			if (cb_getMessage is null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessage);
			return cb_getMessage;
		}

		static nint n_GetMessage (nint jnienv, nint native__this)
		{
			// The Java caller owns the reference to this object, so DoNotTransfer only borrows it
			// to find the managed wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the managed property, so an override answers. The result is returned
			// as a fresh local reference that the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Message);
		}

		/// <summary>
		/// Cached callback delegate for n_GetNotificationChannelId.
		/// </summary>
		static Delegate? cb_getNotificationChannelId;
		public virtual unsafe string? NotificationChannelId {
			[Register ("getNotificationChannelId", "()Ljava/lang/String;", "GetGetNotificationChannelIdHandler")]
			get {
				global::Java.Interop.JniArgumentValue* __args = null;

			const string __id = "getNotificationChannelId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetString copies the Java string into a .NET string and, with
					// TransferLocalRef, frees the local reference after the copy.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? GetGetNotificationChannelIdHandler ()
		{
			if (cb_getNotificationChannelId is null)
				cb_getNotificationChannelId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationChannelId);
			return cb_getNotificationChannelId;
		}

		/// <summary>
		/// Callback for Java calls to getNotificationChannelId on an object whose managed class
		/// overrides NotificationChannelId.
		/// </summary>
		static nint n_GetNotificationChannelId (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the .NET string into a new Java string local reference, which goes
			// back to the Java caller.
			return JNIEnv.NewString (__this.NotificationChannelId);
		}

		/// <summary>
		/// Cached callback delegate for n_GetNotificationId.
		/// </summary>
		static Delegate? cb_getNotificationId;
		public virtual unsafe int NotificationId {
			[Register ("getNotificationId", "()I", "GetGetNotificationIdHandler")]
			get {
				const string __id = "getNotificationId.()I";
				try {
					// Null is passed because the getter takes no arguments.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate? GetGetNotificationIdHandler ()
		{
			if (cb_getNotificationId is null)
				cb_getNotificationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNotificationId);
			return cb_getNotificationId;
		}

		/// <summary>
		/// Primitive int callback: the managed value is returned directly with no JNI conversion.
		/// </summary>
		static int n_GetNotificationId (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotificationId;
		}

		/// <summary>
		/// Cached callback delegate for n_GetNotificationTag.
		/// </summary>
		static Delegate? cb_getNotificationTag;
		public virtual unsafe string? NotificationTag {
			[Register ("getNotificationTag", "()Ljava/lang/String;", "GetGetNotificationTagHandler")]
			get {
				global::Java.Interop.JniArgumentValue* __args = null;

			const string __id = "getNotificationTag.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Same string handling as NotificationChannelId: the Java string is copied
					// into .NET and its local reference freed.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? GetGetNotificationTagHandler ()
		{
			if (cb_getNotificationTag is null)
				cb_getNotificationTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationTag);
			return cb_getNotificationTag;
		}

		/// <summary>
		/// Callback for Java calls to getNotificationTag that reach a managed override.
		/// </summary>
		static nint n_GetNotificationTag (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The tag goes back to Java as a newly created string local reference.
			return JNIEnv.NewString (__this.NotificationTag);
		}

		/// <summary>
		/// Cached callback delegate for n_GetRequiresLongRunningTask.
		/// </summary>
		static Delegate? cb_getRequiresLongRunningTask;
		public virtual unsafe bool RequiresLongRunningTask {
			[Register ("getRequiresLongRunningTask", "()Z", "GetGetRequiresLongRunningTaskHandler")]
			get {
				// Signature ()Z is a Java boolean, which JNI returns as a plain value with no
				// reference to manage.
				const string __id = "getRequiresLongRunningTask.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate? GetGetRequiresLongRunningTaskHandler ()
		{
			if (cb_getRequiresLongRunningTask is null)
				cb_getRequiresLongRunningTask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRequiresLongRunningTask);
			return cb_getRequiresLongRunningTask;
		}

		/// <summary>
		/// Boolean callback: the managed property's value is returned to Java as is.
		/// </summary>
		static bool n_GetRequiresLongRunningTask (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RequiresLongRunningTask;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments']/method[@name='newBuilder' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushMessage']]"
		[Register ("newBuilder", "(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments$Builder;", "")]
		public static unsafe global::ElnoNix.Push.Notifications.NotificationArguments.Builder? NewBuilder (global::ElnoNix.Push.PushMessage? message)
		{
			// Static factory keyed by its one-argument signature; the message is required up
			// front, before any setter can run.
			const string __id = "newBuilder.(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is passed to Java as a null reference; otherwise the wrapper's
				// own handle is passed, with no new reference made.
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the message wrapper alive until the Java call has returned, so its handle
				// stays valid during the call.
				GC.KeepAlive (message);
			}
		}

		/// <summary>
		/// Binds the JNI class name to this type; every lookup in the outer class goes through this
		/// cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationArguments", typeof (global::ElnoNix.Push.Notifications.NotificationArguments));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationArguments$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {


			/// <summary>
			/// JNI handle of the nested builder class, read from the builder's own cache.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the builder's member cache, so inherited calls resolve against
			/// the nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Lets the runtime tell the plain builder from a managed subclass when choosing
			/// virtual or non-virtual calls.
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
			/// Only the runtime wraps Java builders through this constructor. .NET callers get a
			/// builder from NetworkArguments.NewBuilder.
			/// </summary>
			protected Builder (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached callback delegate for n_Build, created on first request by GetBuildHandler.
			/// </summary>
			static Delegate? cb_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/push/notifications/NotificationArguments;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments? Build ()
			{
				// Build takes no arguments, so a null argument pointer is passed.
				const string __id = "build.()Lcom/elnonix/push/notifications/NotificationArguments;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper of the built arguments object takes over the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? GetBuildHandler ()
			{
				if (cb_build is null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Callback for Java calls to build that reach a managed override; the result is handed
			/// back as a new local reference.
			/// </summary>
			static nint n_Build (nint jnienv, nint native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.Build ();
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached callback delegate for n_SetNotificationChannelId_Ljava_lang_String_.
			/// </summary>
			static Delegate? cb_setNotificationChannelId_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments.Builder']/method[@name='setNotificationChannelId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNotificationChannelId", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationArguments$Builder;", "GetSetNotificationChannelId_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments.Builder? SetNotificationChannelId (string? notificationChannelId)
			{
				const string __id = "setNotificationChannelId.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationArguments$Builder;";
				// The .NET string is copied into a Java string local reference before the call,
				// because JNI can only pass Java objects.
				IntPtr native_notificationChannelId = JNIEnv.NewString (notificationChannelId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_notificationChannelId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary string reference in finally, even when the call
					// throws. Without this, repeated calls would fill the thread's local reference
					// table.
					JNIEnv.DeleteLocalRef (native_notificationChannelId);
				}
			}

			static Delegate? GetSetNotificationChannelId_Ljava_lang_String_Handler ()
			{
				if (cb_setNotificationChannelId_Ljava_lang_String_ is null)
					cb_setNotificationChannelId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetNotificationChannelId_Ljava_lang_String_);
				return cb_setNotificationChannelId_Ljava_lang_String_;
			}

			/// <summary>
			/// Callback for Java calls to setNotificationChannelId that reach a managed override.
			/// </summary>
			static nint n_SetNotificationChannelId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_notificationChannelId)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The string argument belongs to the Java caller, so it is copied with
				// DoNotTransfer and not freed here.
				string? notificationChannelId = JNIEnv.GetString (native_notificationChannelId, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.SetNotificationChannelId (notificationChannelId);
				// Returns whatever builder the managed method returned, as a new local reference
				// for Java.
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached callback delegate for n_SetNotificationId_Ljava_lang_String_I.
			/// </summary>
			static Delegate? cb_setNotificationId_Ljava_lang_String_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments.Builder']/method[@name='setNotificationId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("setNotificationId", "(Ljava/lang/String;I)Lcom/elnonix/push/notifications/NotificationArguments$Builder;", "GetSetNotificationId_Ljava_lang_String_IHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments.Builder? SetNotificationId (string? notificationTag, int notificationId)
			{
				const string __id = "setNotificationId.(Ljava/lang/String;I)Lcom/elnonix/push/notifications/NotificationArguments$Builder;";
				// Only the tag needs a Java string; the int id is passed by value.
				IntPtr native_notificationTag = JNIEnv.NewString (notificationTag);
				try {
					// The two slots must follow the signature's order, String then int. For
					// example, SetNotificationId("news", 7) fills slot 0 with the string "news"
					// and slot 1 with the int 7.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_notificationTag);
					__args [1] = new JniArgumentValue (notificationId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary tag reference once the call is done, whether or not it
					// succeeded.
					JNIEnv.DeleteLocalRef (native_notificationTag);
				}
			}

			static Delegate? GetSetNotificationId_Ljava_lang_String_IHandler ()
			{
				if (cb_setNotificationId_Ljava_lang_String_I is null)
					cb_setNotificationId_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_SetNotificationId_Ljava_lang_String_I);
				return cb_setNotificationId_Ljava_lang_String_I;
			}

			/// <summary>
			/// Java passes the tag as a reference and the id as a plain int; only the tag needs
			/// converting.
			/// </summary>
			static nint n_SetNotificationId_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_notificationTag, int notificationId)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The tag is copied without taking ownership, because the Java caller still owns
				// that reference.
				string? notificationTag = JNIEnv.GetString (native_notificationTag, JniHandleOwnership.DoNotTransfer);
				var __ret = __this.SetNotificationId (notificationTag, notificationId);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached callback delegate for n_SetRequiresLongRunningTask_Z.
			/// </summary>
			static Delegate? cb_setRequiresLongRunningTask_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationArguments.Builder']/method[@name='setRequiresLongRunningTask' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRequiresLongRunningTask", "(Z)Lcom/elnonix/push/notifications/NotificationArguments$Builder;", "GetSetRequiresLongRunningTask_ZHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments.Builder? SetRequiresLongRunningTask (bool longRunningTask)
			{
				const string __id = "setRequiresLongRunningTask.(Z)Lcom/elnonix/push/notifications/NotificationArguments$Builder;";
				// A boolean fits straight into a JNI argument slot. No Java object is created, so
				// there is nothing to free and no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (longRunningTask);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The builder returned by Java is wrapped, and the wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? GetSetRequiresLongRunningTask_ZHandler ()
			{
				if (cb_setRequiresLongRunningTask_Z is null)
					cb_setRequiresLongRunningTask_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetRequiresLongRunningTask_Z);
				return cb_setRequiresLongRunningTask_Z;
			}

			/// <summary>
			/// Callback for Java calls to setRequiresLongRunningTask that reach a managed override.
			/// </summary>
			static nint n_SetRequiresLongRunningTask_Z (nint jnienv, nint native__this, bool longRunningTask)
			{
				var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SetRequiresLongRunningTask (longRunningTask);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Separate member cache for the nested builder; its JNI name spells the nesting with a
			/// $.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationArguments$Builder", typeof (global::ElnoNix.Push.Notifications.NotificationArguments.Builder));
		}
	}
}
