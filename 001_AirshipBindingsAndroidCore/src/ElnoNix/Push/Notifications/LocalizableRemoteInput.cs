/*
 * Exposes a Java notification-input class and its nested builder to managed code, so callers can
 * configure an input with a result key, label, choices, extras and a free-form flag, then turn it
 * into an AndroidX RemoteInput for a given Context. Each managed member forwards to the Java
 * method named by its "name.signature" string through the shared static _members table, and
 * converts the JNI result back into a managed value or wrapper. The static Get...Handler and n_...
 * pairs run the other way: they let a call made on the Java side reach a managed override of the
 * matching virtual member. The expected order is to construct a Builder, chain its setters, call
 * Build, and then call CreateRemoteInput on the result.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/LocalizableRemoteInput", DoNotGenerateAcw=true)]
	public class LocalizableRemoteInput : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, taken from the same _members table that every call in this
		/// class uses, so it stays consistent with the type named in the Register attribute.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		protected LocalizableRemoteInput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Connector named by the Register attribute on AllowFreeFormInput. It builds the
		/// marshalling delegate on first use and stores it in cb_getAllowFreeFormInput, so later
		/// registrations reuse one delegate instead of creating a new one each time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetGetAllowFreeFormInputHandler ()
		{
			if (cb_getAllowFreeFormInput == null)
				cb_getAllowFreeFormInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowFreeFormInput);
			return cb_getAllowFreeFormInput;
		}

		static bool n_GetAllowFreeFormInput (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the managed peer only
			// borrows it for the duration of the callback.
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllowFreeFormInput;
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate from GetGetAllowFreeFormInputHandler; it stays null until Java first
		/// needs it.
		/// </summary>
		static Delegate cb_getAllowFreeFormInput;
#pragma warning restore 0169

		public virtual unsafe bool AllowFreeFormInput {
			[Register ("getAllowFreeFormInput", "()Z", "GetGetAllowFreeFormInputHandler")]
			get {
				// Virtual dispatch happens on the Java side. The boolean comes back directly,
				// without any reference to release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAllowFreeFormInput.()Z", this, null);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetGetExtrasHandler ()
		{
			if (cb_getExtras == null)
				cb_getExtras = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtras);
			return cb_getExtras;
		}

		static IntPtr n_GetExtras (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Bundle for Java to use. A null Extras is passed
			// through the same conversion.
			return JNIEnv.ToLocalJniHandle (__this.Extras);
		}

#pragma warning disable 0169
		static Delegate cb_getExtras;
#pragma warning restore 0169

		public virtual unsafe global::Android.OS.Bundle Extras {
			[Register ("getExtras", "()Landroid/os/Bundle;", "GetGetExtrasHandler")]
			get {
				// TransferLocalRef hands the local reference returned by getExtras to the Bundle
				// wrapper, which then becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtras.()Landroid/os/Bundle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetGetLabelHandler ()
		{
			if (cb_getLabel == null)
				cb_getLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLabel);
			return cb_getLabel;
		}

		static int n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int result crosses JNI by value, so unlike the object-returning callbacks it
			// needs no handle conversion.
			return __this.Label;
		}

#pragma warning disable 0169
		static Delegate cb_getLabel;
#pragma warning restore 0169

		public virtual unsafe int Label {
			[Register ("getLabel", "()I", "GetGetLabelHandler")]
			get {
				// The label is handled as a plain int in both directions; the Builder's SetLabel
				// names its matching parameter labelId.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getLabel.()I", this, null);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetGetResultKeyHandler ()
		{
			if (cb_getResultKey == null)
				cb_getResultKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultKey);
			return cb_getResultKey;
		}

		static IntPtr n_GetResultKey (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed ResultKey so that Java receives a
			// reference it can use after this method returns.
			return JNIEnv.NewString (__this.ResultKey);
		}

#pragma warning disable 0169
		static Delegate cb_getResultKey;
#pragma warning restore 0169

		public virtual unsafe string ResultKey {
			[Register ("getResultKey", "()Ljava/lang/String;", "GetGetResultKeyHandler")]
			get {
				// GetString copies the Java string into a managed string and, through
				// TransferLocalRef, releases the local reference it was given.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getResultKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetCreateRemoteInput_Landroid_content_Context_Handler ()
		{
			if (cb_createRemoteInput_Landroid_content_Context_ == null)
				cb_createRemoteInput_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateRemoteInput_Landroid_content_Context_);
			return cb_createRemoteInput_Landroid_content_Context_;
		}

		static IntPtr n_CreateRemoteInput_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The context handle also belongs to the Java caller, so it is only looked up as a
			// managed wrapper and is not owned here.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The managed override's RemoteInput result is returned to Java as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateRemoteInput (context));
		}

#pragma warning disable 0169
		static Delegate cb_createRemoteInput_Landroid_content_Context_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput']/method[@name='createRemoteInput' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("createRemoteInput", "(Landroid/content/Context;)Landroidx/core/app/RemoteInput;", "GetCreateRemoteInput_Landroid_content_Context_Handler")]
		public virtual unsafe global::AndroidX.Core.App.RemoteInput CreateRemoteInput (global::Android.Content.Context? context)
		{
			try {
				// Exactly one JNI argument slot, allocated on the stack, so no heap allocation or
				// freeing is involved.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null JNI reference rather than raising an error
				// here; how the Java method treats it is decided on the Java side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createRemoteInput.(Landroid/content/Context;)Landroidx/core/app/RemoteInput;", this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.RemoteInput> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper reachable until the Java call has returned, so its
				// handle stays valid for the whole call even if the caller holds no other
				// reference to it.
				GC.KeepAlive (context);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
		static Delegate GetGetChoicesHandler ()
		{
			if (cb_getChoices == null)
				cb_getChoices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChoices);
			return cb_getChoices;
		}

		static IntPtr n_GetChoices (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.Notifications.LocalizableRemoteInput __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed int[] from GetChoices into a new Java int array, which
			// is what the "()[I" signature requires.
			return JNIEnv.NewArray (__this.GetChoices ());
		}

#pragma warning disable 0169
		static Delegate cb_getChoices;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput']/method[@name='getChoices' and count(parameter)=0]"
		[Register ("getChoices", "()[I", "GetGetChoicesHandler")]
		public virtual unsafe int[] GetChoices ()
		{
			// GetArray copies the Java int[] into a new managed int[] of element type int and
			// releases the local reference, so changes to the returned array do not reach the Java
			// object.
			return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getChoices.()[I", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		/// <summary>
		/// Single lookup table for this class's Java type. Every method, property, class_ref and
		/// threshold member above resolves through it by "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/LocalizableRemoteInput", typeof (LocalizableRemoteInput));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the same _members table to the base Java.Lang.Object, which uses it for
			// calls made on this instance.
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type that this binding
		/// is declared for. Both are read from _members, so they cannot disagree with the Register
		/// attribute.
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

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/push/notifications/LocalizableRemoteInput$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested builder has its own _members table and Java class ("...$Builder"), so
			/// this handle is not the outer class's handle.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal, so only this assembly and the runtime can wrap an existing Java builder;
			/// outside code gets a Builder through the resultKey constructor.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for Android")]
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/constructor[@name='LocalizableRemoteInput.Builder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Builder (string resultKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor was given a null handle. If a handle is already set at this
				// point, a Java object already backs this instance, and creating a second one
				// would orphan it.
				if (Handle != IntPtr.Zero)
					return;

				// The Java string is a local reference created only for this call; the finally
				// block below deletes it whether construction succeeds or throws.
				IntPtr native_resultKey = JNIEnv.NewString (resultKey);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_resultKey);
					// StartCreateInstance allocates the Java object using GetType(), so a managed
					// subtype is created through its own Java peer rather than the base class.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
					// The wrapper takes over the new local reference before the Java constructor
					// runs, so FinishCreateInstance already has a valid Handle to call on.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same argument array and signature that
					// StartCreateInstance used; the two calls must agree.
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting the string reference is safe once construction is done, because the
					// Java constructor has received its own copy of the reference.
					JNIEnv.DeleteLocalRef (native_resultKey);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/method[@name='addExtras' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("addExtras", "(Landroid/os/Bundle;)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;", "")]
			public unsafe global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder AddExtras (global::Android.OS.Bundle? extras)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As in CreateRemoteInput, null extras become a null JNI reference, and the
					// finally block keeps the Bundle wrapper alive until the call returns.
					__args [0] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("addExtras.(Landroid/os/Bundle;)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;", this, __args);
					// The returned builder reference is wrapped and owned by the result, which
					// allows calls to be chained.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (extras);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/push/notifications/LocalizableRemoteInput;", "")]
			public unsafe global::ElnoNix.Push.Notifications.LocalizableRemoteInput Build ()
			{
				const string __id = "build.()Lcom/elnonix/push/notifications/LocalizableRemoteInput;";
				// No argument array is needed, so null is passed. The result is wrapped with
				// TransferLocalRef like every other object return in this class.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/method[@name='setAllowFreeFormInput' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowFreeFormInput", "(Z)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;", "")]
			public unsafe global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder SetAllowFreeFormInput (bool allowFreeFormInput)
			{
				const string __id = "setAllowFreeFormInput.(Z)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes into a single stack slot as a JNI boolean, matching the "(Z)"
				// signature.
				__args [0] = new JniArgumentValue (allowFreeFormInput);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/method[@name='setChoices' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setChoices", "(I)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;", "")]
			public unsafe global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder SetChoices (int choices)
			{
				const string __id = "setChoices.(I)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes one int, matching "(I)". It is a single value, even though GetChoices on
				// the built object returns an int array.
				__args [0] = new JniArgumentValue (choices);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='LocalizableRemoteInput.Builder']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLabel", "(I)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;", "")]
			public unsafe global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder SetLabel (int labelId)
			{
				const string __id = "setLabel.(I)Lcom/elnonix/push/notifications/LocalizableRemoteInput$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// labelId is sent as a plain int; Label on the built object reads back an int
				// through getLabel.
				__args [0] = new JniArgumentValue (labelId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.LocalizableRemoteInput.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Lookup table for the builder's Java type. All builder methods, class_ref and the
			/// threshold members below resolve through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/LocalizableRemoteInput$Builder", typeof (Builder));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Same role as the outer class's ThresholdClass, but it reports the builder's Java
				// class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}

}
