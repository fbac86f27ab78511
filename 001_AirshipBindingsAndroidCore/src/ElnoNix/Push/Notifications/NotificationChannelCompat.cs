/*
 * Wraps a Java notification channel object so .NET code can create, read, change and convert it
 * through JNI. Each bound constructor, property and method packs its arguments into
 * JniArgumentValue slots. It then calls the Java member named by a "name.signature" string through
 * the shared _members cache, and frees in a finally block any local references it made for
 * arguments. Each virtual bound member also has a static delegate field, a Get...Handler factory
 * and an n_ method. Its Register attribute names the factory, so a Java call to that member on a
 * managed subclass reaches the n_ method, which runs the virtual .NET member. Static FromJson and
 * FromXml obtain channels from the Java side, while ToJsonValue and ToNotificationChannel turn an
 * existing one outward.
 */
using System;
using Android.Content;
using Android.App;
using Android.Net;
using Android.Runtime;
using Java.Lang;
using System.Collections.Generic;
using Java.Interop;
using ElnoNix.Json;

namespace ElnoNix.Push.Notifications {
	/// <summary>
	/// The Register attribute maps this managed type to the Java class name given. DoNotGenerateAcw
	/// keeps the build from emitting a Java callable wrapper for it, because the Java class is
	/// expected to exist already.
	/// </summary>
	[Register ("com/elnonix/push/notifications/NotificationChannelCompat", DoNotGenerateAcw=true)]
	public class NotificationChannelCompat : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		/// <summary>
		/// _members holds the Java class binding and caches method IDs keyed by the
		/// "name.signature" strings used below. Every instance and static call in this class goes
		/// through it, so a wrong signature string only shows up when that call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationChannelCompat", typeof (NotificationChannelCompat));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members each time. Being internal, only
		/// code in this assembly can see it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members makes the base Java.Lang.Object resolve member lookups
		/// against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together tell the runtime which Java class and managed
		/// type belong to this binding. This lets a call made on a managed subclass be told apart
		/// from a call on this exact type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. javaReference is the JNI
		/// handle, and transfer says whether this wrapper takes over that reference or makes its
		/// own.
		/// </summary>
		protected NotificationChannelCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/constructor[@name='NotificationChannelCompat' and count(parameter)=1 and parameter[1][@type='android.app.NotificationChannel']]"
		[Register (".ctor", "(Landroid/app/NotificationChannel;)V", "")]
		public unsafe NotificationChannelCompat (global::Android.App.NotificationChannel? notificationChannel)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for instance when Java
			// created it and the runtime is building this peer. In that case no second Java object
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack. A null channel is passed as IntPtr.Zero, which
				// Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((notificationChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationChannel).Handle);
				// Creation comes first, then binding. StartCreateInstance returns a local ref to
				// the new object, created for GetType() so a managed subclass is honoured.
				// SetHandle with TransferLocalRef turns that ref into this peer's own and releases
				// the local one, and only then does FinishCreateInstance run against the bound
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/NotificationChannel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/NotificationChannel;)V", this, __args);
			} finally {
				// KeepAlive stops the GC from collecting the channel wrapper, and so releasing its
				// handle, before the Java constructor has finished with it.
				global::System.GC.KeepAlive (notificationChannel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/constructor[@name='NotificationChannelCompat' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.CharSequence'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/CharSequence;I)V", "")]
		public unsafe NotificationChannelCompat (string? id, global::Java.Lang.ICharSequence? name, int importance)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// NewString and CharSequence.ToLocalJniHandle each create a local reference that the
			// finally block deletes. A null id or name becomes a null Java argument.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_name = CharSequence.ToLocalJniHandle (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_name);
				// importance is passed straight through as a Java int. There is no range check
				// here, so whatever value the caller gives reaches Java.
				__args [2] = new JniArgumentValue (importance);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/CharSequence;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/CharSequence;I)V", this, __args);
			} finally {
				// The local refs are deleted whether or not creation throws. Without this, each
				// construction would leave two local references alive until control returns to
				// Java.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_name);
				// name is kept alive until the call has finished, since its Java reference was
				// taken from it. id needs no KeepAlive because a .NET string has no Java peer.
				global::System.GC.KeepAlive (name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/constructor[@name='NotificationChannelCompat' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/CharSequence;I)V", "")]
		public unsafe NotificationChannelCompat (string? id, string? name, int importance)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This takes the same path as the ICharSequence overload and calls the same String,
			// CharSequence, int Java constructor. Here name is a plain .NET string, which
			// CharSequence.ToLocalJniHandle turns into a new Java string local ref.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_name = CharSequence.ToLocalJniHandle (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (importance);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/CharSequence;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/CharSequence;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_name);
				global::System.GC.KeepAlive (name);
			}
		}

		/// <summary>
		/// The delegate is built on the first request and then reused. The runtime asks for it
		/// through the handler name given in the getter's Register attribute when it registers
		/// native methods for a managed subclass.
		/// </summary>
		static Delegate? cb_getBypassDnd;
		static Delegate GetGetBypassDndHandler ()
		{
			if (cb_getBypassDnd == null)
				cb_getBypassDnd = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetBypassDnd));
			return cb_getBypassDnd;
		}

		/// <summary>
		/// Finds the managed peer for the Java "this" with DoNotTransfer, because that reference
		/// belongs to the JNI call frame. It then reads the virtual property, so an override in a
		/// managed subclass supplies the answer Java receives.
		/// </summary>
		static bool n_GetBypassDnd (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BypassDnd;
		}

		static Delegate? cb_setBypassDnd_Z;
		static Delegate GetSetBypassDnd_ZHandler ()
		{
			if (cb_setBypassDnd_Z == null)
				cb_setBypassDnd_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetBypassDnd_Z));
			return cb_setBypassDnd_Z;
		}

		/// <summary>
		/// The jboolean from Java arrives as a bool and is assigned through the virtual setter, so
		/// a subclass override sees the write.
		/// </summary>
		static void n_SetBypassDnd_Z (IntPtr jnienv, IntPtr native__this, bool bypassDnd)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BypassDnd = bypassDnd;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getBypassDnd' and count(parameter)=0]"
		public virtual unsafe bool BypassDnd {
			// Neither accessor caches anything. Each read or write is a separate virtual JNI call
			// on the Java object, so a value set from Java is seen on the next read here.
			[Register ("getBypassDnd", "()Z", "GetGetBypassDndHandler")]
			get {
				const string __id = "getBypassDnd.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setBypassDnd", "(Z)V", "GetSetBypassDnd_ZHandler")]
			set {
				const string __id = "setBypassDnd.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getDescription;
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDescription));
			return cb_getDescription;
		}

		/// <summary>
		/// NewString makes a fresh local ref that JNI hands back to Java as the return value. A
		/// null Description gives Java a null string.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Description);
		}

		static Delegate? cb_setDescription_Ljava_lang_String_;
		static Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ == null)
				cb_setDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDescription_Ljava_lang_String_));
			return cb_setDescription_Ljava_lang_String_;
		}

		static void n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming string ref is only read (DoNotTransfer) and copied into a .NET string.
			// It belongs to the calling Java frame, so it is not deleted here.
			var description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.Description = description;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe string? Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				// The returned local ref is passed to GetString with TransferLocalRef, which
				// copies the text into a .NET string and releases the ref. A null Java result
				// yields null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDescription", "(Ljava/lang/String;)V", "GetSetDescription_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDescription.(Ljava/lang/String;)V";

				// The setter makes its own local Java string for the argument and deletes it in
				// finally, even when the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getGroup;
		static Delegate GetGetGroupHandler ()
		{
			if (cb_getGroup == null)
				cb_getGroup = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGroup));
			return cb_getGroup;
		}

		static IntPtr n_GetGroup (IntPtr jnienv, IntPtr native__this)
		{
			// Same shape as n_GetDescription: the group string is read through the virtual
			// property and returned to Java as a new local string ref.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Group);
		}

		static Delegate? cb_setGroup_Ljava_lang_String_;
		static Delegate GetSetGroup_Ljava_lang_String_Handler ()
		{
			if (cb_setGroup_Ljava_lang_String_ == null)
				cb_setGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetGroup_Ljava_lang_String_));
			return cb_setGroup_Ljava_lang_String_;
		}

		static void n_SetGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_group)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var group = JNIEnv.GetString (native_group, JniHandleOwnership.DoNotTransfer);
			__this.Group = group;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getGroup' and count(parameter)=0]"
		public virtual unsafe string? Group {
			// Group is marshalled exactly like Description: the Java string is copied into a .NET
			// string on read, and a temporary local Java string is made and released on write.
			[Register ("getGroup", "()Ljava/lang/String;", "GetGetGroupHandler")]
			get {
				const string __id = "getGroup.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGroup", "(Ljava/lang/String;)V", "GetSetGroup_Ljava_lang_String_Handler")]
			set {
				const string __id = "setGroup.(Ljava/lang/String;)V";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getId;
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetId));
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getId' and count(parameter)=0]"
		public virtual unsafe string? Id {
			// Only a getter is bound here. On the managed side, an id can be supplied only when
			// creating the object.
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getImportance;
		static Delegate GetGetImportanceHandler ()
		{
			if (cb_getImportance == null)
				cb_getImportance = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImportance));
			return cb_getImportance;
		}

		/// <summary>
		/// An int needs no conversion across JNI. The Java caller gets back whatever the virtual
		/// Importance returns.
		/// </summary>
		static int n_GetImportance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Importance;
		}

		static Delegate? cb_setImportance_I;
		static Delegate GetSetImportance_IHandler ()
		{
			if (cb_setImportance_I == null)
				cb_setImportance_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetImportance_I));
			return cb_setImportance_I;
		}

		static void n_SetImportance_I (IntPtr jnienv, IntPtr native__this, int importance)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Importance = importance;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getImportance' and count(parameter)=0]"
		public virtual unsafe int Importance {
			[Register ("getImportance", "()I", "GetGetImportanceHandler")]
			get {
				const string __id = "getImportance.()I";
				// The raw Java int is returned as is, with no mapping to an enum or range check in
				// this binding.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setImportance", "(I)V", "GetSetImportance_IHandler")]
			set {
				const string __id = "setImportance.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getLightColor;
		static Delegate GetGetLightColorHandler ()
		{
			if (cb_getLightColor == null)
				cb_getLightColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLightColor));
			return cb_getLightColor;
		}

		static int n_GetLightColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LightColor;
		}

		static Delegate? cb_setLightColor_I;
		static Delegate GetSetLightColor_IHandler ()
		{
			if (cb_setLightColor_I == null)
				cb_setLightColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLightColor_I));
			return cb_setLightColor_I;
		}

		/// <summary>
		/// The parameter is named argb. As a Java int, a value whose top byte is 0xFF, such as
		/// 0xFFFF0000, arrives as a negative number (-65536); that is expected and not an error.
		/// </summary>
		static void n_SetLightColor_I (IntPtr jnienv, IntPtr native__this, int argb)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LightColor = argb;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getLightColor' and count(parameter)=0]"
		public virtual unsafe int LightColor {
			[Register ("getLightColor", "()I", "GetGetLightColorHandler")]
			get {
				const string __id = "getLightColor.()I";
				// LightColor is read and written through virtual int calls with no conversion. Any
				// packing of colour channels into the int is the caller's concern.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setLightColor", "(I)V", "GetSetLightColor_IHandler")]
			set {
				const string __id = "setLightColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getLockscreenVisibility;
		static Delegate GetGetLockscreenVisibilityHandler ()
		{
			if (cb_getLockscreenVisibility == null)
				cb_getLockscreenVisibility = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLockscreenVisibility));
			return cb_getLockscreenVisibility;
		}

		static int n_GetLockscreenVisibility (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LockscreenVisibility;
		}

		static Delegate? cb_setLockscreenVisibility_I;
		static Delegate GetSetLockscreenVisibility_IHandler ()
		{
			if (cb_setLockscreenVisibility_I == null)
				cb_setLockscreenVisibility_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLockscreenVisibility_I));
			return cb_setLockscreenVisibility_I;
		}

		static void n_SetLockscreenVisibility_I (IntPtr jnienv, IntPtr native__this, int lockscreenVisibility)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockscreenVisibility = lockscreenVisibility;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getLockscreenVisibility' and count(parameter)=0]"
		public virtual unsafe int LockscreenVisibility {
			[Register ("getLockscreenVisibility", "()I", "GetGetLockscreenVisibilityHandler")]
			get {
				const string __id = "getLockscreenVisibility.()I";
				// LockscreenVisibility is a plain int property. It uses the same single-slot int
				// marshalling as Importance and LightColor.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setLockscreenVisibility", "(I)V", "GetSetLockscreenVisibility_IHandler")]
			set {
				const string __id = "setLockscreenVisibility.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetName));
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the name as a CharSequence local ref built from NameFormatted, so a managed
			// override of NameFormatted decides what Java receives.
			return CharSequence.ToLocalJniHandle (__this.NameFormatted);
		}

		static Delegate? cb_setName_Ljava_lang_CharSequence_;
		static Delegate GetSetName_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setName_Ljava_lang_CharSequence_ == null)
				cb_setName_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetName_Ljava_lang_CharSequence_));
			return cb_setName_Ljava_lang_CharSequence_;
		}

		static void n_SetName_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever CharSequence Java passed is wrapped as ICharSequence without taking
			// ownership of the ref. A null reference gives null.
			var name = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_name, JniHandleOwnership.DoNotTransfer);
			__this.NameFormatted = name;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.ICharSequence? NameFormatted {
			[Register ("getName", "()Ljava/lang/CharSequence;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/CharSequence;";
				// This form returns the Java CharSequence object itself. Name, below, flattens it
				// to plain text with ToString.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setName", "(Ljava/lang/CharSequence;)V", "GetSetName_Ljava_lang_CharSequence_Handler")]
			set {
				const string __id = "setName.(Ljava/lang/CharSequence;)V";

				// ToLocalJniHandle makes a local ref that is deleted in finally. KeepAlive holds
				// value until the Java call has used it.
				IntPtr native_value = CharSequence.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Name is a string view over NameFormatted and has no Java member of its own. The getter
		/// reads NameFormatted twice, which means two Java calls per read, and returns null when
		/// Java returns null.
		/// </summary>
		public string? Name {
			get {
				return NameFormatted is null ? null : NameFormatted.ToString ();
			}

			set {
				// The string is wrapped in a Java string, passed through NameFormatted, and then
				// disposed. Dispose only drops this managed wrapper's handle after the setter has
				// finished, and ?. skips it when value is null.
				global::Java.Lang.String? __v = value == null ? null : new global::Java.Lang.String (value);
				NameFormatted = __v;
				__v?.Dispose ();
			}
		}

		static Delegate? cb_getShowBadge;
		static Delegate GetGetShowBadgeHandler ()
		{
			if (cb_getShowBadge == null)
				cb_getShowBadge = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetShowBadge));
			return cb_getShowBadge;
		}

		/// <summary>
		/// ShowBadge uses the same boolean bridge as BypassDnd. The Java caller gets whatever the
		/// virtual getter yields.
		/// </summary>
		static bool n_GetShowBadge (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShowBadge;
		}

		static Delegate? cb_setShowBadge_Z;
		static Delegate GetSetShowBadge_ZHandler ()
		{
			if (cb_setShowBadge_Z == null)
				cb_setShowBadge_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetShowBadge_Z));
			return cb_setShowBadge_Z;
		}

		static void n_SetShowBadge_Z (IntPtr jnienv, IntPtr native__this, bool showBadge)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowBadge = showBadge;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getShowBadge' and count(parameter)=0]"
		public virtual unsafe bool ShowBadge {
			[Register ("getShowBadge", "()Z", "GetGetShowBadgeHandler")]
			get {
				const string __id = "getShowBadge.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowBadge", "(Z)V", "GetSetShowBadge_ZHandler")]
			set {
				const string __id = "setShowBadge.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getSound;
		static Delegate GetGetSoundHandler ()
		{
			if (cb_getSound == null)
				cb_getSound = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSound));
			return cb_getSound;
		}

		/// <summary>
		/// ToLocalJniHandle returns a new local ref to the Uri's Java object for Java to receive. A
		/// null Sound returns a null reference.
		/// </summary>
		static IntPtr n_GetSound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Sound);
		}

		static Delegate? cb_setSound_Landroid_net_Uri_;
		static Delegate GetSetSound_Landroid_net_Uri_Handler ()
		{
			if (cb_setSound_Landroid_net_Uri_ == null)
				cb_setSound_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSound_Landroid_net_Uri_));
			return cb_setSound_Landroid_net_Uri_;
		}

		static void n_SetSound_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sound)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Uri ref is wrapped without taking ownership. An existing managed peer
			// for that Java object may be reused.
			var sound = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_sound, JniHandleOwnership.DoNotTransfer);
			__this.Sound = sound;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getSound' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri? Sound {
			[Register ("getSound", "()Landroid/net/Uri;", "GetGetSoundHandler")]
			get {
				const string __id = "getSound.()Landroid/net/Uri;";
				// GetObject with TransferLocalRef takes over the returned local ref. It yields a
				// managed Uri wrapper, or null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSound", "(Landroid/net/Uri;)V", "GetSetSound_Landroid_net_Uri_Handler")]
			set {
				const string __id = "setSound.(Landroid/net/Uri;)V";
				// Unlike the string setters, no new local ref is made: the Uri's existing handle
				// is passed directly. The finally block therefore only needs KeepAlive, not
				// DeleteLocalRef.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_enableLights_Z;
		static Delegate GetEnableLights_ZHandler ()
		{
			if (cb_enableLights_Z == null)
				cb_enableLights_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableLights_Z));
			return cb_enableLights_Z;
		}

		static void n_EnableLights_Z (IntPtr jnienv, IntPtr native__this, bool lights)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java call to the virtual EnableLights, so a managed override runs.
			__this.EnableLights (lights);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='enableLights' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableLights", "(Z)V", "GetEnableLights_ZHandler")]
		public virtual unsafe void EnableLights (bool lights)
		{
			// A void call with one jboolean argument. There is no result and no local ref to
			// release.
			const string __id = "enableLights.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (lights);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_enableVibration_Z;
		static Delegate GetEnableVibration_ZHandler ()
		{
			if (cb_enableVibration_Z == null)
				cb_enableVibration_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableVibration_Z));
			return cb_enableVibration_Z;
		}

		static void n_EnableVibration_Z (IntPtr jnienv, IntPtr native__this, bool vibration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual EnableVibration, in the same way as EnableLights.
			__this.EnableVibration (vibration);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='enableVibration' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableVibration", "(Z)V", "GetEnableVibration_ZHandler")]
		public virtual unsafe void EnableVibration (bool vibration)
		{
			// Passes the flag as one jboolean slot with a void virtual call.
			const string __id = "enableVibration.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (vibration);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register ("fromJson", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", "")]
		public static unsafe global::ElnoNix.Push.Notifications.NotificationChannelCompat? FromJson (JsonValue? jsonValue)
		{
			// A static Java call through StaticMethods, so no instance is needed. A null jsonValue
			// is passed as a null reference, and a null Java result comes back as null. KeepAlive
			// holds jsonValue until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", __args);
				return global::Java.Lang.Object.GetObject<ElnoNix.Push.Notifications.NotificationChannelCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (jsonValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='fromXml' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("fromXml", "(Landroid/content/Context;I)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::ElnoNix.Push.Notifications.NotificationChannelCompat> FromXml (Context context, int resource)
		{
			// resource is passed to Java as an int. Context is declared non-nullable, but a null
			// context still goes through as IntPtr.Zero.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (resource);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromXml.(Landroid/content/Context;I)Ljava/util/List;", __args);
				// JavaList wraps the returned java.util.List instead of copying it into a .NET
				// list. Each item access goes back through JNI.
				return global::Android.Runtime.JavaList<ElnoNix.Push.Notifications.NotificationChannelCompat>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate? cb_getVibrationPattern;
		static Delegate GetGetVibrationPatternHandler ()
		{
			if (cb_getVibrationPattern == null)
				cb_getVibrationPattern = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetVibrationPattern));
			return cb_getVibrationPattern;
		}

		static IntPtr n_GetVibrationPattern (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray makes a new Java long[] from the managed array for Java to receive. A null
			// pattern returns a null reference.
			return JNIEnv.NewArray (__this.GetVibrationPattern ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='getVibrationPattern' and count(parameter)=0]"
		[Register ("getVibrationPattern", "()[J", "GetGetVibrationPatternHandler")]
		public virtual unsafe long[]? GetVibrationPattern ()
		{
			const string __id = "getVibrationPattern.()[J";
			// The Java long[] is copied into a managed long[] and the local ref is released.
			// Editing the returned array does not change the Java object.
			return (long[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate? cb_setVibrationPattern_arrayJ;
		static Delegate GetSetVibrationPattern_arrayJHandler ()
		{
			if (cb_setVibrationPattern_arrayJ == null)
				cb_setVibrationPattern_arrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetVibrationPattern_arrayJ));
			return cb_setVibrationPattern_arrayJ;
		}

		static void n_SetVibrationPattern_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_vibrationPattern)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array, and the virtual setter runs on that
			// copy. Afterwards CopyArray writes the managed elements back into the Java array, so
			// a change an override made is visible to the Java caller. A null array skips the
			// write-back.
			var vibrationPattern = (long[]?) JNIEnv.GetArray (native_vibrationPattern, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.SetVibrationPattern (vibrationPattern);
			if (vibrationPattern != null)
				JNIEnv.CopyArray (vibrationPattern, native_vibrationPattern);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='setVibrationPattern' and count(parameter)=1 and parameter[1][@type='long[]']]"
		[Register ("setVibrationPattern", "([J)V", "GetSetVibrationPattern_arrayJHandler")]
		public virtual unsafe void SetVibrationPattern (long[]? vibrationPattern)
		{
			const string __id = "setVibrationPattern.([J)V";

			// NewArray copies the pattern into a new Java array for the call. The array is in-out:
			// after the call, CopyArray writes the Java elements back into vibrationPattern, so a
			// change Java makes shows in the caller's array.
			IntPtr native_vibrationPattern = JNIEnv.NewArray (vibrationPattern);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_vibrationPattern);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a null pattern, neither the copy-back nor the DeleteLocalRef runs.
				if (vibrationPattern != null) {
					JNIEnv.CopyArray (native_vibrationPattern, vibrationPattern);
					JNIEnv.DeleteLocalRef (native_vibrationPattern);
				}
				global::System.GC.KeepAlive (vibrationPattern);
			}
		}

		static Delegate? cb_shouldShowLights;
		static Delegate GetShouldShowLightsHandler ()
		{
			if (cb_shouldShowLights == null)
				cb_shouldShowLights = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_ShouldShowLights));
			return cb_shouldShowLights;
		}

		static bool n_ShouldShowLights (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual ShouldShowLights, so a managed subclass can decide the
			// answer Java gets.
			return __this.ShouldShowLights ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='shouldShowLights' and count(parameter)=0]"
		[Register ("shouldShowLights", "()Z", "GetShouldShowLightsHandler")]
		public virtual unsafe bool ShouldShowLights ()
		{
			const string __id = "shouldShowLights.()Z";
			// This is a query only, with no arguments. Each call asks the Java object again and
			// nothing is cached.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate? cb_shouldVibrate;
		static Delegate GetShouldVibrateHandler ()
		{
			if (cb_shouldVibrate == null)
				cb_shouldVibrate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_ShouldVibrate));
			return cb_shouldVibrate;
		}

		static bool n_ShouldVibrate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual ShouldVibrate in the same way.
			return __this.ShouldVibrate ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='shouldVibrate' and count(parameter)=0]"
		[Register ("shouldVibrate", "()Z", "GetShouldVibrateHandler")]
		public virtual unsafe bool ShouldVibrate ()
		{
			const string __id = "shouldVibrate.()Z";
			// Boolean query made as a virtual JNI call with no arguments on every call.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate? cb_toJsonValue;
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJsonValue));
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local ref to the JsonValue that the virtual
			// ToJsonValue produces, for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe JsonValue ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			// The Java JsonValue is wrapped as a managed JsonValue, not converted to a .NET type.
			// TransferLocalRef hands the returned local ref to that wrapper.
			return global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonValue> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_toNotificationChannel;
		static Delegate GetToNotificationChannelHandler ()
		{
			if (cb_toNotificationChannel == null)
				cb_toNotificationChannel = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToNotificationChannel));
			return cb_toNotificationChannel;
		}

		static IntPtr n_ToNotificationChannel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local ref to the platform channel that the virtual ToNotificationChannel
			// produces.
			return JNIEnv.ToLocalJniHandle (__this.ToNotificationChannel ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelCompat']/method[@name='toNotificationChannel' and count(parameter)=0]"
		[Register ("toNotificationChannel", "()Landroid/app/NotificationChannel;", "GetToNotificationChannelHandler")]
		public virtual unsafe global::Android.App.NotificationChannel ToNotificationChannel ()
		{
			const string __id = "toNotificationChannel.()Landroid/app/NotificationChannel;";
			// Returns the platform Android.App.NotificationChannel type, the same type the first
			// constructor accepts. The returned local ref is taken over by the wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.App.NotificationChannel> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
