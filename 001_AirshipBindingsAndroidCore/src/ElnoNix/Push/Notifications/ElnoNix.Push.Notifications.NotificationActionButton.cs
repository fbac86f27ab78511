/*
 * Exposes a Java notification action button type and its nested builder to C# through JNI. Each
 * managed member packs its arguments into a stack array of JNI values. It then calls through a
 * per-class peer-members table, looking the method up by a "name.signature" key, and turns the
 * returned local reference into a managed string, bundle, list or wrapper while releasing that
 * reference. Every virtual member is paired with a static callback and a lazily cached delegate,
 * so Java can reach a managed override. A button is made by getting a Builder, chaining setters
 * that each return a builder, and calling Build; the button can then produce a NotificationCompat
 * action.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationActionButton", DoNotGenerateAcw=true)]
	public class NotificationActionButton : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for the Java type, taken from the shared peer-members table rather than
		/// looked up again on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Binds the Java class name to this managed type and caches the method IDs found through
		/// the "name.signature" keys used below. Every instance and static call in this class goes
		/// through it, so the string here must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationActionButton", typeof (NotificationActionButton));
		/// <summary>
		/// Hands the runtime this class's own members table, so that calls on subclasses still
		/// resolve methods against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance against this class handle when it decides how to
		/// dispatch a call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with the Java class. InvokeVirtual calls compare an instance's
		/// runtime type against it to choose between a virtual and a non-virtual Java call, which
		/// keeps a managed override from calling back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the wrapper takes ownership of the given reference.
		/// </summary>
		protected NotificationActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getDescription; it stays null until Java
		/// first asks for the handler.
		/// </summary>
		private static Delegate cb_getDescription;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute below, so the runtime calls it when a
		/// managed subclass overrides Description. The delegate is built on first use and reused
		/// after that.
		/// </summary>
		static Delegate GetGetDescriptionHandler ()
		{
			// CreateDelegate wraps n_GetDescription so that a managed exception is not left to
			// unwind through native frames.
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// Runs when Java calls getDescription on an object whose managed type overrides the
		/// property; it returns a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming reference belongs to the JNI call frame and must
			// not be freed by the wrapper.
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a fresh Java string for the return value.
			return JNIEnv.NewString (__this.Description);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only mirror of Java getDescription; a Java null comes back as a managed null.
		/// </summary>
		public virtual unsafe string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				// A null argument pointer means the Java method takes no parameters; the key
				// "getDescription.()Ljava/lang/String;" names a no-argument method returning a
				// String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the conversion delete the local reference after copying,
				// so repeated reads do not fill the local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getExtras callback, filled the same lazy way as the description
		/// handler.
		/// </summary>
		static Delegate cb_getExtras;
#pragma warning disable 0169
		static Delegate GetGetExtrasHandler ()
		{
			if (cb_getExtras == null)
				cb_getExtras = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtras);
			return cb_getExtras;
		}

		/// <summary>
		/// Java-to-managed entry for getExtras; the Bundle the override returns is handed back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_GetExtras (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference from the managed wrapper's handle,
			// giving Java its own reference to release.
			return JNIEnv.ToLocalJniHandle (__this.Extras);
		}
#pragma warning restore 0169

		/// <summary>
		/// The extras Bundle as stored on the Java side; the wrapper shares the Java object rather
		/// than holding a detached copy.
		/// </summary>
		public virtual unsafe global::Android.OS.Bundle Extras {
			[Register ("getExtras", "()Landroid/os/Bundle;", "GetGetExtrasHandler")]
			get {
				const string __id = "getExtras.()Landroid/os/Bundle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the returned local reference and wraps it as a
				// Bundle.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getIcon callback.
		/// </summary>
		static Delegate cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIcon);
			return cb_getIcon;
		}

		/// <summary>
		/// Returns the int directly, since primitives cross JNI by value and need no reference
		/// handling.
		/// </summary>
		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Icon;
		}
#pragma warning restore 0169

		/// <summary>
		/// Drawable resource id as returned by Java getIcon.
		/// </summary>
		public virtual unsafe int Icon {
			[Register ("getIcon", "()I", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()I";
				// Key "getIcon.()I": no arguments and an int result, so no reference cleanup
				// follows the call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the getId callback.
		/// </summary>
		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Java-to-managed entry for getId, returning the managed Id as a new Java string.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Button identifier as reported by Java getId.
		/// </summary>
		public virtual unsafe string Id {
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the isForegroundAction callback.
		/// </summary>
		static Delegate cb_isForegroundAction;
#pragma warning disable 0169
		static Delegate GetIsForegroundActionHandler ()
		{
			if (cb_isForegroundAction == null)
				cb_isForegroundAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsForegroundAction);
			return cb_isForegroundAction;
		}

		/// <summary>
		/// A boolean result crosses JNI by value, so nothing is allocated on the way back.
		/// </summary>
		static bool n_IsForegroundAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsForegroundAction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Value of Java isForegroundAction, the counterpart of Builder.SetPerformsInForeground.
		/// </summary>
		public virtual unsafe bool IsForegroundAction {
			[Register ("isForegroundAction", "()Z", "GetIsForegroundActionHandler")]
			get {
				const string __id = "isForegroundAction.()Z";
				// Key "isForegroundAction.()Z": the Z marks a boolean return.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the getRemoteInputs callback.
		/// </summary>
		static Delegate cb_getRemoteInputs;
#pragma warning disable 0169
		static Delegate GetGetRemoteInputsHandler ()
		{
			if (cb_getRemoteInputs == null)
				cb_getRemoteInputs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteInputs);
			return cb_getRemoteInputs;
		}

		/// <summary>
		/// Java-to-managed entry for getRemoteInputs; the managed list must be turned back into a
		/// Java list before it can be returned.
		/// </summary>
		static IntPtr n_GetRemoteInputs (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList ToLocalJniHandle makes a Java-side list handle from the managed IList and
			// returns it as a local reference.
			return global::Android.Runtime.JavaList<global::ElnoNix.Push.Notifications.LocalizableRemoteInput>.ToLocalJniHandle (__this.RemoteInputs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Remote inputs attached to the button, exposed as an IList over the Java java.util.List.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> RemoteInputs {
			[Register ("getRemoteInputs", "()Ljava/util/List;", "GetGetRemoteInputsHandler")]
			get {
				const string __id = "getRemoteInputs.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list and takes over its local reference;
				// elements are read through JNI as they are accessed.
				return global::Android.Runtime.JavaList<global::ElnoNix.Push.Notifications.LocalizableRemoteInput>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument createAndroidNotificationAction callback; the
		/// field name carries the JNI parameter types so that overloads cannot collide.
		/// </summary>
		static Delegate cb_createAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		static Delegate GetCreateAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_createAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_createAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_createAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Java-to-managed entry for createAndroidNotificationAction. Each argument is wrapped from
		/// the frame's reference before the managed override runs, and the resulting action is
		/// returned as a new local reference.
		/// </summary>
		static IntPtr n_CreateAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_actionsPayload, IntPtr native_arguments)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the context reference owned by the JNI frame.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The payload is read as a managed string without deleting Java's argument reference.
			string actionsPayload = JNIEnv.GetString (native_actionsPayload, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationArguments arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// The action returned by the managed override is handed back as a fresh local
			// reference for Java to own.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAndroidNotificationAction (context, actionsPayload, arguments));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton']/method[@name='createAndroidNotificationAction' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[Register ("createAndroidNotificationAction", "(Landroid/content/Context;Ljava/lang/String;Lcom/elnonix/push/notifications/NotificationArguments;)Landroidx/core/app/NotificationCompat$Action;", "GetCreateAndroidNotificationAction_Landroid_content_Context_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		public virtual unsafe global::AndroidX.Core.App.NotificationCompat.Action CreateAndroidNotificationAction (global::Android.Content.Context context, string actionsPayload, global::ElnoNix.Push.Notifications.NotificationArguments arguments)
		{
			// The payload has to exist as a Java string before the call; this local reference is
			// freed in the finally block.
			IntPtr native_actionsPayload = JNIEnv.NewString (actionsPayload);
			// The finally block runs even if the Java method throws, so the string reference and
			// the keep-alives are never skipped.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context becomes a zero handle, which Java receives as null; otherwise the
				// wrapper's raw handle is passed.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_actionsPayload);
				__args [2] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Virtual dispatch is used, so a Java subclass override of
				// createAndroidNotificationAction is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createAndroidNotificationAction.(Landroid/content/Context;Ljava/lang/String;Lcom/elnonix/push/notifications/NotificationArguments;)Landroidx/core/app/NotificationCompat$Action;", this, __args);
				// Wraps the returned NotificationCompat.Action and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary payload string now that Java has finished with it.
				JNIEnv.DeleteLocalRef (native_actionsPayload);
				// Only raw handles were passed to Java, so these calls keep the wrappers (and the
				// handles they own) from being collected until the call has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (arguments);
			}
		}

		/// <summary>
		/// Delegate cache for the getLabel(Context) callback.
		/// </summary>
		static Delegate cb_getLabel_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetLabel_Landroid_content_Context_Handler ()
		{
			if (cb_getLabel_Landroid_content_Context_ == null)
				cb_getLabel_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLabel_Landroid_content_Context_);
			return cb_getLabel_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for getLabel, passing the wrapped context to the managed override
		/// and returning its string as a new Java string.
		/// </summary>
		static IntPtr n_GetLabel_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::ElnoNix.Push.Notifications.NotificationActionButton __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetLabel (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton']/method[@name='getLabel' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getLabel", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetLabel_Landroid_content_Context_Handler")]
		public virtual unsafe string GetLabel (global::Android.Content.Context context)
		{
			// The try/finally exists only for the keep-alive on the context; no local references
			// are created here.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a Java null argument.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLabel.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				// Converts the Java string and deletes its local reference; a null label stays
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive until the Java call has finished using its
				// handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton']/method[@name='newBuilder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("newBuilder", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "")]
		public static unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder NewBuilder (string buttonId)
		{
			// The id is converted into a Java string that is owned here and released in the
			// finally block.
			IntPtr native_buttonId = JNIEnv.NewString (buttonId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_buttonId);
				// A static call, so it goes through StaticMethods and no instance is involved; the
				// empty connector in the Register attribute means no managed override is routed
				// back.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newBuilder.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary id string whether or not newBuilder succeeded.
				JNIEnv.DeleteLocalRef (native_buttonId);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationActionButton$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle of the nested Java Builder type, from its own members table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Separate members table for the nested class; its "$Builder" JNI name is how Java
			/// spells a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationActionButton$Builder", typeof (Builder));
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a builder that already exists in Java, such as one returned from NewBuilder or
			/// from a chained setter.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The constructor key "(Ljava/lang/String;)V" selects the Java constructor that takes
			/// a single String.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Builder (string buttonId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Ljava/lang/String;)V";

				// When the runtime builds this wrapper for an object Java created itself, a handle
				// is already set, so making a second Java object is skipped.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Local Java string for the id, released after construction.
				IntPtr native_buttonId = JNIEnv.NewString (buttonId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_buttonId);
					// StartCreateInstance allocates the Java object using the runtime type, so a
					// managed subclass gets its own Java counterpart rather than the plain
					// builder.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// The handle must be attached before FinishCreateInstance, so that any
					// callback the Java constructor makes can find this managed peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above, with the same
					// argument array.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Frees the id string once the constructor has run or failed.
					JNIEnv.DeleteLocalRef (native_buttonId);
				}
			}

			/// <summary>
			/// Delegate cache for the addRemoteInput callback.
			/// </summary>
			static Delegate cb_addRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_;
#pragma warning disable 0169
			static Delegate GetAddRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_Handler ()
			{
				if (cb_addRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_ == null)
					cb_addRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_);
				return cb_addRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_;
			}

			/// <summary>
			/// Java-to-managed entry for addRemoteInput; it wraps the incoming input and returns
			/// whatever builder the managed override yields.
			/// </summary>
			static IntPtr n_AddRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_remoteInput)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Push.Notifications.LocalizableRemoteInput remoteInput = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (native_remoteInput, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddRemoteInput (remoteInput));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='addRemoteInput' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.LocalizableRemoteInput']]"
			[Register ("addRemoteInput", "(Lcom/elnonix/push/notifications/LocalizableRemoteInput;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetAddRemoteInput_Lcom_elnonix_push_notifications_LocalizableRemoteInput_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder AddRemoteInput (global::ElnoNix.Push.Notifications.LocalizableRemoteInput remoteInput)
			{
				// The try/finally only guarantees the keep-alive on the input wrapper.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null input is passed as a Java null; how it is treated is up to the Java
					// method.
					__args [0] = new JniArgumentValue (remoteInput == null ? IntPtr.Zero : ((global::Java.Lang.Object) remoteInput).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addRemoteInput.(Lcom/elnonix/push/notifications/LocalizableRemoteInput;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", this, __args);
					// When Java returns this same builder, GetObject finds the existing managed
					// peer for that handle, so chained calls keep working on one object.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the input wrapper alive until Java has stored or used its handle.
					global::System.GC.KeepAlive (remoteInput);
				}
			}

			/// <summary>
			/// Delegate cache for the build callback.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed entry for build, returning the produced button as a new local
			/// reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/push/notifications/NotificationActionButton;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton Build ()
			{
				// Key "build.()L…NotificationActionButton;": no arguments, returning the button
				// type shown at the top of this file.
				const string __id = "build.()Lcom/elnonix/push/notifications/NotificationActionButton;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the built button, taking over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the extend callback, keyed by the nested Java Extender interface
			/// type.
			/// </summary>
			static Delegate cb_extend_Landroidx_core_app_NotificationCompat_Action_Extender_;
#pragma warning disable 0169
			static Delegate GetExtend_Landroidx_core_app_NotificationCompat_Action_Extender_Handler ()
			{
				if (cb_extend_Landroidx_core_app_NotificationCompat_Action_Extender_ == null)
					cb_extend_Landroidx_core_app_NotificationCompat_Action_Extender_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Extend_Landroidx_core_app_NotificationCompat_Action_Extender_);
				return cb_extend_Landroidx_core_app_NotificationCompat_Action_Extender_;
			}

			/// <summary>
			/// Java-to-managed entry for extend; the extender arrives as an interface and is
			/// wrapped as IExtender.
			/// </summary>
			static IntPtr n_Extend_Landroidx_core_app_NotificationCompat_Action_Extender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extender)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetObject resolves the interface reference to a managed IExtender, whether it is
				// a Java implementation or a managed one.
				global::AndroidX.Core.App.NotificationCompat.Action.IExtender extender = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Action.IExtender> (native_extender, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Extend (extender));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='extend' and count(parameter)=1 and parameter[1][@type='androidx.core.app.NotificationCompat.Action.Extender']]"
			[Register ("extend", "(Landroidx/core/app/NotificationCompat$Action$Extender;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetExtend_Landroidx_core_app_NotificationCompat_Action_Extender_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder Extend (global::AndroidX.Core.App.NotificationCompat.Action.IExtender extender)
			{
				// The try/finally keeps the extender reachable during the call.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (extender == null ? IntPtr.Zero : ((global::Java.Lang.Object) extender).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("extend.(Landroidx/core/app/NotificationCompat$Action$Extender;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the extender wrapper alive until Java has finished using its handle.
					global::System.GC.KeepAlive (extender);
				}
			}

			/// <summary>
			/// Delegate cache for the setDescription callback.
			/// </summary>
			static Delegate cb_setDescription_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetDescription_Ljava_lang_String_Handler ()
			{
				if (cb_setDescription_Ljava_lang_String_ == null)
					cb_setDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDescription_Ljava_lang_String_);
				return cb_setDescription_Ljava_lang_String_;
			}

			static IntPtr n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the description without deleting Java's argument reference.
				string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDescription (description));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='setDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDescription", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetSetDescription_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder SetDescription (string description)
			{
				// Temporary Java string for the description, freed in the finally block.
				IntPtr native_description = JNIEnv.NewString (description);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_description);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDescription.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary description string even if the setter throws.
					JNIEnv.DeleteLocalRef (native_description);
				}
			}

			/// <summary>
			/// Delegate cache for setLabel's int overload; the "_I" suffix keeps it apart from the
			/// String overload's cache.
			/// </summary>
			static Delegate cb_setIcon_I;
#pragma warning disable 0169
			static Delegate GetSetIcon_IHandler ()
			{
				if (cb_setIcon_I == null)
					cb_setIcon_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIcon_I);
				return cb_setIcon_I;
			}

			/// <summary>
			/// Java-to-managed entry for setIcon; the int arrives by value and needs no conversion.
			/// </summary>
			static IntPtr n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int iconId)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIcon (iconId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIcon", "(I)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetSetIcon_IHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder SetIcon (int iconId)
			{
				// Key "setIcon.(I)…Builder;": a single int parameter and a builder return, so
				// there is nothing to release or keep alive.
				const string __id = "setIcon.(I)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The icon id is packed straight into the JNI argument slot.
				__args [0] = new JniArgumentValue (iconId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the resource-id overload of setLabel.
			/// </summary>
			static Delegate cb_setLabel_I;
#pragma warning disable 0169
			static Delegate GetSetLabel_IHandler ()
			{
				if (cb_setLabel_I == null)
					cb_setLabel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetLabel_I);
				return cb_setLabel_I;
			}

			/// <summary>
			/// Java-to-managed entry for setLabel(int), calling the int overload of the managed
			/// override.
			/// </summary>
			static IntPtr n_SetLabel_I (IntPtr jnienv, IntPtr native__this, int labelId)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLabel (labelId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLabel", "(I)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetSetLabel_IHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder SetLabel (int labelId)
			{
				// The "(I)" in this key is what separates the overload from setLabel(String),
				// since both methods share the Java name.
				const string __id = "setLabel.(I)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (labelId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the String overload of setLabel.
			/// </summary>
			static Delegate cb_setLabel_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetLabel_Ljava_lang_String_Handler ()
			{
				if (cb_setLabel_Ljava_lang_String_ == null)
					cb_setLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetLabel_Ljava_lang_String_);
				return cb_setLabel_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for setLabel(String); the label is read without taking over
			/// Java's reference.
			/// </summary>
			static IntPtr n_SetLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetLabel (label));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLabel", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetSetLabel_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder SetLabel (string label)
			{
				// Temporary Java string for the label, released after the call.
				IntPtr native_label = JNIEnv.NewString (label);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_label);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setLabel.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_label);
				}
			}

			/// <summary>
			/// Delegate cache for the setPerformsInForeground callback.
			/// </summary>
			static Delegate cb_setPerformsInForeground_Z;
#pragma warning disable 0169
			static Delegate GetSetPerformsInForeground_ZHandler ()
			{
				if (cb_setPerformsInForeground_Z == null)
					cb_setPerformsInForeground_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetPerformsInForeground_Z);
				return cb_setPerformsInForeground_Z;
			}

			/// <summary>
			/// Java-to-managed entry for setPerformsInForeground; the boolean arrives by value.
			/// </summary>
			static IntPtr n_SetPerformsInForeground_Z (IntPtr jnienv, IntPtr native__this, bool isForegroundAction)
			{
				global::ElnoNix.Push.Notifications.NotificationActionButton.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPerformsInForeground (isForegroundAction));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationActionButton.Builder']/method[@name='setPerformsInForeground' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPerformsInForeground", "(Z)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;", "GetSetPerformsInForeground_ZHandler")]
			public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButton.Builder SetPerformsInForeground (bool isForegroundAction)
			{
				// Key "setPerformsInForeground.(Z)…Builder;": a single boolean parameter, the
				// value later read back through IsForegroundAction on the built button.
				const string __id = "setPerformsInForeground.(Z)Lcom/elnonix/push/notifications/NotificationActionButton$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored directly in the argument slot, so no reference is created or
				// released.
				__args [0] = new JniArgumentValue (isForegroundAction);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButton.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
