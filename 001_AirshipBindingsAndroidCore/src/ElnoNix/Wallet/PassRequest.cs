/*
 * Wraps a Java request class and its nested builder so that managed code can configure and run a
 * request through JNI. Managed calls go out through a static _members table. That table finds each
 * Java method by a "name.signature" key and invokes it on the Java peer, with arguments packed
 * into stack-allocated JniArgumentValue slots and strings turned into Java local references that
 * are freed afterwards. Calls from Java into managed overrides go the other way: each Register
 * attribute names a Get...Handler, which lazily builds and caches a delegate to a static n_
 * method, and that method unwraps raw handles into managed peers before calling the virtual
 * member. A request comes from NewBuilder() or new Builder(), is configured by chained setters
 * that each return a Builder, is produced by Build(), and is then started with Execute or stopped
 * with Cancel.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Wallet {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest']"
	[global::Android.Runtime.Register ("com/elnonix/wallet/PassRequest", DoNotGenerateAcw=true)]
	public class PassRequest : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI handle of the Java class that _members looked up, so code in this type
		/// can refer to its own Java class rather than the one inherited from the base.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Holds one member table per managed type, keyed by the JNI class name and the managed
		/// type. Every method lookup in this class goes through it, so the name string must match
		/// the Java class exactly or lookups fail at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/wallet/PassRequest", typeof (PassRequest));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this makes the base Java.Lang.Object use this class's member table, so
			// method keys resolve against this Java class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Gives the runtime the Java class handle for this exact type, from the same table as
			// class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the runtime the managed type that is paired with this Java class, so it can
			// tell this type apart from a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle, with transfer saying whether the wrapper takes
		/// over that reference. With no public constructor, managed code gets instances from
		/// Builder.Build or from Java.
		/// </summary>
		protected PassRequest (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached connector delegate for Cancel. It stays null until first requested and is reused
		/// after that.
		/// </summary>
		static global::System.Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Named in Cancel's Register attribute and called by the runtime when it wires Java's
		/// cancel to a managed subclass that overrides Cancel.
		/// </summary>
		static global::System.Delegate GetCancelHandler ()
		{
			// The delegate is created only on the first request, so later registrations reuse the
			// same wrapper.
			if (cb_cancel == null)
				cb_cancel = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Cancel));
			// Hands back the one cached delegate for every registration.
			return cb_cancel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point when Java calls cancel on an object with a managed override. GetObject uses
		/// DoNotTransfer because the JNI caller still owns native__this, and the ! assumes a
		/// managed peer exists for it.
		/// </summary>
		static void n_Cancel (nint jnienv, nint native__this)
		{
			global::ElnoNix.Wallet.PassRequest __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so the subclass override runs rather than this class's forwarding
			// body.
			__this.Cancel ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// Passes null arguments because cancel takes none. If a managed subclass overrides
			// Cancel and calls base.Cancel, the invoker makes a non-virtual call to this class's
			// Java method, so control does not bounce back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cancel.()V", this, null);
		}

		/// <summary>
		/// Cached connector for the one-argument Execute, following the same lazy pattern as
		/// cb_cancel.
		/// </summary>
		static global::System.Delegate cb_execute_Lcom_elnonix_wallet_Callback_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on Execute(ICallback).
		/// </summary>
		static global::System.Delegate GetExecute_Lcom_elnonix_wallet_Callback_Handler ()
		{
			// Built once with a marshal delegate that takes one extra object argument and returns
			// nothing.
			if (cb_execute_Lcom_elnonix_wallet_Callback_ == null)
				cb_execute_Lcom_elnonix_wallet_Callback_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Execute_Lcom_elnonix_wallet_Callback_));
			return cb_execute_Lcom_elnonix_wallet_Callback_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for execute(Callback). Each raw handle is borrowed, not owned,
		/// hence DoNotTransfer for both.
		/// </summary>
		static void n_Execute_Lcom_elnonix_wallet_Callback_ (nint jnienv, nint native__this, nint native__callback)
		{
			global::ElnoNix.Wallet.PassRequest __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// No ! here: a null Java callback arrives as a null ICallback and is passed on
			// unchanged.
			global::ElnoNix.Wallet.ICallback? callback = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.ICallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual overload so a managed override receives the unwrapped
			// callback.
			__this.Execute (callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.elnonix.wallet.Callback']]"
		[Register ("execute", "(Lcom/elnonix/wallet/Callback;)V", "GetExecute_Lcom_elnonix_wallet_Callback_Handler")]
		public virtual unsafe void Execute (global::ElnoNix.Wallet.ICallback? callback)
		{
			try {
				// One slot, matching the single parameter in the JNI signature. The stack memory
				// lasts only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null. Otherwise the cast to Java.Lang.Object
				// is needed to reach Handle, so an ICallback implementation that does not derive
				// from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The key's signature, with a Callback parameter and void return, selects this
				// overload over the two-argument execute.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/elnonix/wallet/Callback;)V", this, __args);
			} finally {
				// Keeps the managed callback reachable until the Java call returns, so its handle
				// cannot be released by collection in the middle of the call.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached connector for the two-argument Execute, kept apart from the one-argument delegate
		/// because the signatures differ.
		/// </summary>
		static global::System.Delegate cb_execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on Execute(ICallback, Looper).
		/// </summary>
		static global::System.Delegate GetExecute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_Handler ()
		{
			// The marshal type carries two object arguments and no return value.
			if (cb_execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_ == null)
				cb_execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_));
			return cb_execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for execute(Callback, Looper). Three borrowed handles are
		/// unwrapped, and either argument may come back null.
		/// </summary>
		static void n_Execute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_ (nint jnienv, nint native__this, nint native__callback, nint native_looper)
		{
			global::ElnoNix.Wallet.PassRequest __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Wallet.ICallback? callback = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.ICallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The looper is wrapped as an Android.OS.Looper peer. A null Java looper stays null.
			global::Android.OS.Looper? looper = global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (native_looper, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Forwards both arguments in Java parameter order to the virtual overload.
			__this.Execute (callback, looper);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.elnonix.wallet.Callback'] and parameter[2][@type='android.os.Looper']]"
		[Register ("execute", "(Lcom/elnonix/wallet/Callback;Landroid/os/Looper;)V", "GetExecute_Lcom_elnonix_wallet_Callback_Landroid_os_Looper_Handler")]
		public virtual unsafe void Execute (global::ElnoNix.Wallet.ICallback? callback, global::Android.OS.Looper? looper)
		{
			try {
				// Two slots, filled in the order of the JNI signature: callback first, looper
				// second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same null handling and cast requirement as the one-argument overload.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Looper is a Java.Lang.Object subclass, so the cast always succeeds for a
				// non-null value.
				__args [1] = new JniArgumentValue ((looper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				// The signature with both parameters picks the Java overload that also receives a
				// looper.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/elnonix/wallet/Callback;Landroid/os/Looper;)V", this, __args);
			} finally {
				// Both managed peers stay alive until the Java call has finished.
				global::System.GC.KeepAlive (callback);
				// The looper needs the same guard as the callback because its handle is also in
				// use by Java during the call.
				global::System.GC.KeepAlive (looper);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/elnonix/wallet/PassRequest$Builder;", "")]
		public static unsafe global::ElnoNix.Wallet.PassRequest.Builder NewBuilder ()
		{
			// Static method key. There is no connector, so this method cannot be overridden from
			// managed code.
			const string __id = "newBuilder.()Lcom/elnonix/wallet/PassRequest$Builder;";
			try {
				// Static invocation with no instance and no arguments. The result is a local
				// reference to the new Java builder.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef makes the wrapper own and release that local reference. The !
				// only silences the compiler, so a null Java result would still come back as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/wallet/PassRequest$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Class handle for the nested Java builder class, looked up through the builder's own
			/// table.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// A separate table keyed by the nested class name with its '$' separator. Builder
			/// methods resolve here, not in the outer class's table.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/wallet/PassRequest$Builder", typeof (Builder));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base class at the builder's table so its method keys resolve against
				// the Java builder class.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				// Class handle used by the runtime for this exact builder type.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with the Java builder class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder handle, for example the result of NewBuilder or of a
			/// chained setter.
			/// </summary>
			protected Builder (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/constructor[@name='PassRequest.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already set when this peer is being attached to a Java object that
				// already exists. In that case no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Passing GetType() means a managed subclass allocates an instance of its own
					// Java counterpart rather than the base builder class.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Binds the new Java object to this peer and takes ownership of the local
					// reference before construction finishes.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Must follow SetHandle: it completes construction for the bound object, so
					// calls made during the Java constructor can find this peer.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached connector for AddField, created lazily like the others.
			/// </summary>
			static global::System.Delegate cb_addField_Lcom_elnonix_wallet_Field_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on AddField.
			/// </summary>
			static global::System.Delegate GetAddField_Lcom_elnonix_wallet_Field_Handler ()
			{
				// Uses a marshal type with one object argument and an object return.
				if (cb_addField_Lcom_elnonix_wallet_Field_ == null)
					cb_addField_Lcom_elnonix_wallet_Field_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddField_Lcom_elnonix_wallet_Field_));
				return cb_addField_Lcom_elnonix_wallet_Field_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for addField. The managed result is turned back into a new
			/// local reference by ToLocalJniHandle, and the JNI caller then owns it.
			/// </summary>
			static nint n_AddField_Lcom_elnonix_wallet_Field_ (nint jnienv, nint native__this, nint native_field)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Field is a concrete class, so it is unwrapped directly, and a null Java field
				// arrives as null.
				global::ElnoNix.Wallet.Field? field = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.Field> (native_field, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Returning the builder from the override lets Java code keep chaining calls on
				// the same object.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddField (field));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='addField' and count(parameter)=1 and parameter[1][@type='com.elnonix.wallet.Field']]"
			[Register ("addField", "(Lcom/elnonix/wallet/Field;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetAddField_Lcom_elnonix_wallet_Field_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder AddField (global::ElnoNix.Wallet.Field? field)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Field derives from Java.Lang.Object, so its Handle is read without a cast.
					// Null becomes a Java null.
					__args [0] = new JniArgumentValue ((field == null) ? IntPtr.Zero : field.Handle);
					// The object return is a local reference to whatever builder the Java method
					// returned.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addField.(Lcom/elnonix/wallet/Field;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					// If Java returns the same builder, GetObject finds the peer that is already
					// registered, so chained calls keep the same managed object.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the field's peer alive until Java has received it.
					global::System.GC.KeepAlive (field);
				}
			}

			/// <summary>
			/// Cached connector for Build.
			/// </summary>
			static global::System.Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on Build.
			/// </summary>
			static global::System.Delegate GetBuildHandler ()
			{
				// Uses a marshal type with no arguments and an object return.
				if (cb_build == null)
					cb_build = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
				return cb_build;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for build. The managed PassRequest is converted back into a
			/// local handle for the JNI caller.
			/// </summary>
			static nint n_Build (nint jnienv, nint native__this)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/wallet/PassRequest;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest Build ()
			{
				// The key ties the Java name build to the signature that returns the outer request
				// class.
				const string __id = "build.()Lcom/elnonix/wallet/PassRequest;";
				try {
					// Virtual invocation with no arguments on this builder.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java request and takes ownership of the local reference.
					// A null result would come back as null.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Cached connector for SetAuth.
			/// </summary>
			static global::System.Delegate cb_setAuth_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetAuth.
			/// </summary>
			static global::System.Delegate GetSetAuth_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				// Uses a marshal type with two object arguments and an object return.
				if (cb_setAuth_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setAuth_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetAuth_Ljava_lang_String_Ljava_lang_String_));
				return cb_setAuth_Ljava_lang_String_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setAuth. Both string handles are borrowed and copied into
			/// managed strings.
			/// </summary>
			static nint n_SetAuth_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_userName, nint native_token)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// A null Java string becomes a null managed string. The ! on the call below passes
				// it on into a parameter declared non-nullable.
				string? userName = global::Android.Runtime.JNIEnv.GetString (native_userName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? token = global::Android.Runtime.JNIEnv.GetString (native_token, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The builder returned by the override goes back to Java as a fresh local
				// reference.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetAuth (userName!, token!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setAuth' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setAuth", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetAuth_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetAuth (string userName, string token)
			{
				// Each managed string is copied into a new Java string before the call. These
				// local references belong to this method.
				nint native_userName = global::Android.Runtime.JNIEnv.NewString (userName);
				nint native_token = global::Android.Runtime.JNIEnv.NewString (token);
				try {
					// Two slots in parameter order: userName first, then token.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_userName);
					__args [1] = new JniArgumentValue (native_token);
					// The Java method returns a builder, so the object-returning invoker is used.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAuth.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					// Wraps the returned builder as a managed peer, reusing an existing peer when
					// Java returns the same object.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The finally block frees both local references whether or not the Java call
					// threw. Without it they would pile up in the current JNI frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userName);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
				}
			}

			/// <summary>
			/// Cached connector for SetBarcodeAltText.
			/// </summary>
			static global::System.Delegate cb_setBarcodeAltText_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetBarcodeAltText.
			/// </summary>
			static global::System.Delegate GetSetBarcodeAltText_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setBarcodeAltText_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setBarcodeAltText_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetBarcodeAltText_Ljava_lang_String_Ljava_lang_String_));
				return cb_setBarcodeAltText_Ljava_lang_String_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setBarcodeAltText. The arguments keep their order: value
			/// first, then label.
			/// </summary>
			static nint n_SetBarcodeAltText_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_value, nint native_label)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? label = global::Android.Runtime.JNIEnv.GetString (native_label, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// A null value or label from Java reaches the override as null despite the
				// non-nullable parameter types.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetBarcodeAltText (value!, label!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setBarcodeAltText' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setBarcodeAltText", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetBarcodeAltText_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetBarcodeAltText (string value, string label)
			{
				// Both strings become Java local references, in the same order they are placed in
				// the argument slots.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				nint native_label = global::Android.Runtime.JNIEnv.NewString (label);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_value);
					__args [1] = new JniArgumentValue (native_label);
					// Invokes through the virtual path, so a managed subclass calling base reaches
					// the Java implementation.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setBarcodeAltText.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases both local references after the call, on success or failure.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_label);
				}
			}

			/// <summary>
			/// Cached connector for SetBarcodeValue.
			/// </summary>
			static global::System.Delegate cb_setBarcodeValue_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetBarcodeValue.
			/// </summary>
			static global::System.Delegate GetSetBarcodeValue_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setBarcodeValue_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setBarcodeValue_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetBarcodeValue_Ljava_lang_String_Ljava_lang_String_));
				return cb_setBarcodeValue_Ljava_lang_String_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setBarcodeValue, with the same string handling as the other
			/// two-string setters.
			/// </summary>
			static nint n_SetBarcodeValue_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_value, nint native_label)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? label = global::Android.Runtime.JNIEnv.GetString (native_label, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetBarcodeValue (value!, label!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setBarcodeValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setBarcodeValue", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetBarcodeValue_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetBarcodeValue (string value, string label)
			{
				// The strings are passed to Java as they are; nothing on the managed side checks
				// their contents.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				nint native_label = global::Android.Runtime.JNIEnv.NewString (label);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_value);
					__args [1] = new JniArgumentValue (native_label);
					// The signature is the same as setBarcodeAltText, so only the method name in
					// the key tells the two apart.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setBarcodeValue.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the two Java strings created above.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_label);
				}
			}

			/// <summary>
			/// Cached connector for SetExpirationDate.
			/// </summary>
			static global::System.Delegate cb_setExpirationDate_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetExpirationDate.
			/// </summary>
			static global::System.Delegate GetSetExpirationDate_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setExpirationDate_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setExpirationDate_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetExpirationDate_Ljava_lang_String_Ljava_lang_String_));
				return cb_setExpirationDate_Ljava_lang_String_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setExpirationDate. The date arrives only as a Java string
			/// and is copied into a managed string.
			/// </summary>
			static nint n_SetExpirationDate_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_value, nint native_label)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? label = global::Android.Runtime.JNIEnv.GetString (native_label, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetExpirationDate (value!, label!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setExpirationDate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setExpirationDate", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetExpirationDate_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetExpirationDate (string value, string label)
			{
				// The value is sent as text. No date parsing or format check happens on the
				// managed side.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				nint native_label = global::Android.Runtime.JNIEnv.NewString (label);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_value);
					__args [1] = new JniArgumentValue (native_label);
					// Returns a builder so the call can be chained.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setExpirationDate.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees both local references once Java has returned.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_label);
				}
			}

			/// <summary>
			/// Cached connector for SetExternalId.
			/// </summary>
			static global::System.Delegate cb_setExternalId_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetExternalId.
			/// </summary>
			static global::System.Delegate GetSetExternalId_Ljava_lang_String_Handler ()
			{
				if (cb_setExternalId_Ljava_lang_String_ == null)
					cb_setExternalId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetExternalId_Ljava_lang_String_));
				return cb_setExternalId_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setExternalId, with a single borrowed string argument.
			/// </summary>
			static nint n_SetExternalId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_externalId)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? externalId = global::Android.Runtime.JNIEnv.GetString (native_externalId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetExternalId (externalId!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setExternalId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExternalId", "(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetExternalId_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetExternalId (string externalId)
			{
				// Only one local reference is created here, so the finally block has a single
				// release.
				nint native_externalId = global::Android.Runtime.JNIEnv.NewString (externalId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_externalId);
					// The one-string signature distinguishes this key from the two-string setters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setExternalId.(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the Java string whether or not the call threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_externalId);
				}
			}

			/// <summary>
			/// Cached connector for SetTag.
			/// </summary>
			static global::System.Delegate cb_setTag_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetTag.
			/// </summary>
			static global::System.Delegate GetSetTag_Ljava_lang_String_Handler ()
			{
				if (cb_setTag_Ljava_lang_String_ == null)
					cb_setTag_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetTag_Ljava_lang_String_));
				return cb_setTag_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setTag. A null tag reaches the override as null.
			/// </summary>
			static nint n_SetTag_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_tag)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTag (tag!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTag", "(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetTag_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetTag (string tag)
			{
				// Copies the tag into a Java string owned by this method until the finally block.
				nint native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tag);
					// Returns the builder that Java hands back, which lets the call be chained.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTag.(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Releases the tag's local reference.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				}
			}

			/// <summary>
			/// Cached connector for SetTemplateId, the last setter.
			/// </summary>
			static global::System.Delegate cb_setTemplateId_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Referenced by name from the Register attribute on SetTemplateId.
			/// </summary>
			static global::System.Delegate GetSetTemplateId_Ljava_lang_String_Handler ()
			{
				if (cb_setTemplateId_Ljava_lang_String_ == null)
					cb_setTemplateId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetTemplateId_Ljava_lang_String_));
				return cb_setTemplateId_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path for setTemplateId, following the same single-string pattern as
			/// SetTag.
			/// </summary>
			static nint n_SetTemplateId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_templateId)
			{
				global::ElnoNix.Wallet.PassRequest.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? templateId = global::Android.Runtime.JNIEnv.GetString (native_templateId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTemplateId (templateId!));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='PassRequest.Builder']/method[@name='setTemplateId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTemplateId", "(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", "GetSetTemplateId_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Wallet.PassRequest.Builder SetTemplateId (string templateId)
			{
				// Creates the Java string for the template id before the try, so the finally block
				// always has a reference to release.
				nint native_templateId = global::Android.Runtime.JNIEnv.NewString (templateId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_templateId);
					// Invokes the virtual Java setter and receives a local reference to a builder.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTemplateId.(Ljava/lang/String;)Lcom/elnonix/wallet/PassRequest$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Wallet.PassRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the template id string after the Java call completes.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_templateId);
				}
			}
		}
	}
}
