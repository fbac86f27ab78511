/*
 * Exposes a Java web view client to .NET in both directions. Managed calls to its methods pack
 * their arguments into JNI argument arrays and dispatch through the shared _members table. Calls
 * made from Java arrive at the static n_ methods, which wrap the raw handles as managed objects
 * and forward them to the virtual methods, so a managed subclass can replace Java behavior by
 * overriding. Each Get...Handler method lazily builds and caches the delegate that a Register
 * attribute names for that reverse path. The nested listener types apply the same scheme to the
 * Java Listener interface: IListenerInvoker calls into a Java implementation, IListenerImplementor
 * lets managed event handlers act as one, and the event argument classes carry each listener
 * call's values.
 */
using Android.Runtime;
using System;
using System.Text;
using Java.Interop;
using Java.Lang;

namespace ElnoNix.Webkit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']"
	[global::Android.Runtime.Register ("com/elnonix/webkit/AirshipWebViewClient", DoNotGenerateAcw=true)]
	public class AirshipWebViewClient : global::Android.Webkit.WebViewClient
	{
		/// <summary>
		/// Convenience overload that takes a plain delegate. It builds an ActionCompletionCallback
		/// object from it and hands that object to the registered interface overload below, which
		/// passes the object's Java handle on to the Java method.
		/// </summary>
		public virtual void SetActionCompletionCallback(System.Action<ElnoNix.Actions.ActionArguments, ElnoNix.Actions.ActionResult> callback)
		{
			// The cast to the interface makes the call bind to the Register overload rather than
			// to this delegate overload.
			SetActionCompletionCallback((ElnoNix.Actions.IActionCompletionCallback) new ElnoNix.Actions.ActionCompletionCallback (callback));
		}
		/// <summary>
		/// Handle of the Java class that _members resolved for this binding. It is shared by every
		/// instance and is not released here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Gives the runtime the shared member table, from which method ids are resolved and cached
		/// by their "name.signature" key.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding declares. The Invoke...Method calls compare the object's actual managed
		/// type against them. On a managed subclass they call the Java implementation
		/// non-virtually, so a base call made from an override does not loop back through the
		/// Java-side override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists. The transfer value
		/// says whether this wrapper takes ownership of the reference or must leave it to the
		/// caller.
		/// </summary>
		protected AirshipWebViewClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/constructor[@name='AirshipWebViewClient' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AirshipWebViewClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, because Java created it and
			// is now activating this managed peer. Running the creation steps again would build a
			// second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own Java class instead of this
			// binding's class. For such a subclass the object is allocated here and constructed in
			// FinishCreateInstance.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef makes this wrapper own the new object, with the local reference
			// replaced by one it keeps.
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle so that any callback Java makes into this object during
			// construction finds the managed peer already bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/constructor[@name='AirshipWebViewClient' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionRunRequestFactory']]"
		[Register (".ctor", "(Lcom/elnonix/actions/ActionRunRequestFactory;)V", "")]
		public unsafe AirshipWebViewClient (global::ElnoNix.Actions.ActionRunRequestFactory? requestFactory) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same creation sequence as the parameterless constructor, but the Java constructor
			// receives one argument. That is why the JNI signature string changes in all three
			// calls.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null factory is passed to Java as a null reference. Any non-null value must be
				// a Java.Lang.Object subclass, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((requestFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestFactory).Handle);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/actions/ActionRunRequestFactory;)V", this.GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/actions/ActionRunRequestFactory;)V", this, __args);
			} finally {
				// Keeps the factory wrapper reachable until the Java constructor has returned, so
				// its handle cannot be released by collection while Java is still using it.
				global::System.GC.KeepAlive (requestFactory);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/constructor[@name='AirshipWebViewClient' and count(parameter)=1 and parameter[1][@type='com.elnonix.javascript.NativeBridge']]"
		[Register (".ctor", "(Lcom/elnonix/javascript/NativeBridge;)V", "")]
		protected unsafe AirshipWebViewClient (global::Com.Elnonix.Javascript.NativeBridge? nativeBridge) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Protected, so only subclasses can build the client around a bridge object. The null
			// handling and the keep-alive in finally follow the public constructor above.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((nativeBridge == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nativeBridge).Handle);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/javascript/NativeBridge;)V", this.GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/javascript/NativeBridge;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (nativeBridge);
			}
		}

		/// <summary>
		/// Cache for the JNI-callable delegate. It stays null until the runtime first registers
		/// this method for a managed subclass.
		/// </summary>
		static Delegate? cb_addAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// Named in the Register attribute of AddAuthRequestCredentials. The runtime calls it when
		/// it registers native methods, so that Java's call of addAuthRequestCredentials reaches
		/// managed code.
		/// </summary>
		static Delegate GetAddAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The delegate type name encodes the native shape: P,P for the JNI environment and the
			// target object, L,L,L for three object references, and V for a void return.
			// JNINativeWrapper.CreateDelegate wraps the target with the runtime's exception
			// handling before it is handed to JNI.
			if (cb_addAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AddAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_addAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling into managed code. It turns each handle into a managed
		/// value, then makes the virtual call.
		/// </summary>
		static void n_AddAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expectedAuthHost, IntPtr native_username, IntPtr native_password)
		{
			// DoNotTransfer because JNI owns the references passed to a native method. Taking
			// ownership would delete references that Java still controls.
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java string is copied into a new managed string, so the managed values stay
			// valid after this native call returns.
			string? expectedAuthHost = JNIEnv.GetString (native_expectedAuthHost, JniHandleOwnership.DoNotTransfer);
			string? username = JNIEnv.GetString (native_username, JniHandleOwnership.DoNotTransfer);
			string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual method means a subclass override runs. Without an override, the
			// call goes back to the Java implementation.
			__this.AddAuthRequestCredentials (expectedAuthHost!, username!, password!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='addAuthRequestCredentials' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("addAuthRequestCredentials", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetAddAuthRequestCredentials_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddAuthRequestCredentials (string expectedAuthHost, string username, string password)
		{
			// Each managed string becomes a new Java string held by a local reference. All three
			// are created before the try, and the finally deletes them once the call finishes.
			IntPtr native_expectedAuthHost = JNIEnv.NewString (expectedAuthHost);
			IntPtr native_username = JNIEnv.NewString (username);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_expectedAuthHost);
				__args [1] = new JniArgumentValue (native_username);
				__args [2] = new JniArgumentValue (native_password);
				// The "name.signature" key selects the cached Java method id. The call sends host,
				// username and password to the Java method in that order.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addAuthRequestCredentials.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local references in finally frees them even when the Java call
				// throws. Otherwise repeated calls would keep filling the thread's limited local
				// reference table.
				JNIEnv.DeleteLocalRef (native_expectedAuthHost);
				JNIEnv.DeleteLocalRef (native_username);
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

		/// <summary>
		/// Cache for the addListener native delegate, filled on first registration.
		/// </summary>
		static Delegate? cb_addListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// Connector for AddListener. PPL_V means environment, target, one object reference, and a
		/// void return.
		/// </summary>
		static Delegate GetAddListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_Handler ()
		{
			if (cb_addListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ == null)
				cb_addListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_);
			return cb_addListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_;
		}

		/// <summary>
		/// Java-to-managed path for addListener, used when a managed subclass overrides
		/// AddListener.
		/// </summary>
		static void n_AddListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolving the handle as IListener yields the existing managed implementor if there
			// is one. Otherwise it yields an IListenerInvoker wrapping the Java listener, the type
			// named in the interface's Register attribute.
			var listener = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (listener!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.webkit.AirshipWebViewClient.Listener']]"
		[Register ("addListener", "(Lcom/elnonix/webkit/AirshipWebViewClient$Listener;)V", "GetAddListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_Handler")]
		public virtual unsafe void AddListener (global::ElnoNix.Webkit.AirshipWebViewClient.IListener listener)
		{
			// The listener's existing handle is passed as is, and no new reference is created.
			// That is why the finally only keeps the wrapper alive and has nothing to delete.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a Java null. A managed IListener that is not a
				// Java.Lang.Object subclass fails the cast with InvalidCastException.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addListener.(Lcom/elnonix/webkit/AirshipWebViewClient$Listener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cache for the extendActionRequest native delegate.
		/// </summary>
		static Delegate? cb_extendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPLL_L: environment, target, two object references, and an object reference as the
		/// return value.
		/// </summary>
		static Delegate GetExtendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_Handler ()
		{
			if (cb_extendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_ == null)
				cb_extendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ExtendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_);
			return cb_extendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_;
		}

		/// <summary>
		/// Hands the Java caller the request returned by the virtual method, as a handle.
		/// </summary>
		static IntPtr n_ExtendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_webView)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The request is resolved with the null-forgiving operator, but the web view may
			// legitimately be null, matching the nullable parameter of ExtendActionRequest.
			var request = global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRunRequest> (native_request, JniHandleOwnership.DoNotTransfer)!;
			var webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the returned object. Java owns that
			// reference once the native method returns, so the managed wrapper keeps its own.
			return JNIEnv.ToLocalJniHandle (__this.ExtendActionRequest (request, webView));
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='extendActionRequest' and count(parameter)=2 and parameter[1][@type='com.elnonix.actions.ActionRunRequest'] and parameter[2][@type='android.webkit.WebView']]"
		[Register ("extendActionRequest", "(Lcom/elnonix/actions/ActionRunRequest;Landroid/webkit/WebView;)Lcom/elnonix/actions/ActionRunRequest;", "GetExtendActionRequest_Lcom_elnonix_actions_ActionRunRequest_Landroid_webkit_WebView_Handler")]
		protected virtual unsafe global::ElnoNix.Actions.ActionRunRequest ExtendActionRequest (global::ElnoNix.Actions.ActionRunRequest request, global::Android.Webkit.WebView? webView)
		{
			// Protected hook: the Java client passes a request and the web view, and a subclass
			// may return a changed or replaced request.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				// InvokeVirtualObjectMethod returns a local reference to the Java result, which
				// the next line takes over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("extendActionRequest.(Lcom/elnonix/actions/ActionRunRequest;Landroid/webkit/WebView;)Lcom/elnonix/actions/ActionRunRequest;", this, __args);
				// TransferLocalRef makes the returned wrapper own and release that local
				// reference, so it is not leaked here.
				return global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRunRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both arguments are kept alive until after the Java call and the result wrapping
				// have finished.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (webView);
			}
		}

		/// <summary>
		/// Cache for the extendJavascriptEnvironment native delegate.
		/// </summary>
		static Delegate? cb_extendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// Same PPLL_L shape as ExtendActionRequest: two references in, one reference out.
		/// </summary>
		static Delegate GetExtendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_Handler ()
		{
			if (cb_extendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_ == null)
				cb_extendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ExtendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_);
			return cb_extendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_;
		}

		/// <summary>
		/// Lets Java reach a managed override that adds to the JavaScript environment builder
		/// before it is used.
		/// </summary>
		static IntPtr n_ExtendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder, IntPtr native_webView)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var builder = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			var webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
			// The builder returned by the override, which is often the same builder, goes back to
			// Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExtendJavascriptEnvironment (builder, webView));
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='extendJavascriptEnvironment' and count(parameter)=2 and parameter[1][@type='com.elnonix.javascript.JavaScriptEnvironment.Builder'] and parameter[2][@type='android.webkit.WebView']]"
		[Register ("extendJavascriptEnvironment", "(Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;Landroid/webkit/WebView;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", "GetExtendJavascriptEnvironment_Lcom_elnonix_javascript_JavaScriptEnvironment_Builder_Landroid_webkit_WebView_Handler")]
		protected virtual unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder ExtendJavascriptEnvironment (global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder builder, global::Android.Webkit.WebView? webView)
		{
			// Passes the builder and web view to Java and wraps the builder that Java returns,
			// taking ownership of the returned local reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("extendJavascriptEnvironment.(Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;Landroid/webkit/WebView;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (webView);
			}
		}

		/// <summary>
		/// Cache for the isAllowed native delegate.
		/// </summary>
		static Delegate? cb_isAllowed_Ljava_lang_String_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPL_Z: one object reference in and a JNI boolean out.
		/// </summary>
		static Delegate GetIsAllowed_Ljava_lang_String_Handler ()
		{
			if (cb_isAllowed_Ljava_lang_String_ == null)
				cb_isAllowed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsAllowed_Ljava_lang_String_);
			return cb_isAllowed_Ljava_lang_String_;
		}

		/// <summary>
		/// Java asks managed code whether a URL is allowed. The boolean result goes straight back
		/// to Java as the native return value.
		/// </summary>
		static bool n_IsAllowed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return __this.IsAllowed (url!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='isAllowed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isAllowed", "(Ljava/lang/String;)Z", "GetIsAllowed_Ljava_lang_String_Handler")]
		protected virtual unsafe bool IsAllowed (string url)
		{
			// The URL becomes a Java string local reference, which the finally below always
			// deletes, whether the call returns or throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// The Java boolean is returned unchanged. With no override in place, the answer
				// comes entirely from the Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAllowed.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Cache for the onAirshipCommand native delegate.
		/// </summary>
		static Delegate? cb_onAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPLLL_V: web view, command string and URI as three references, with a void return.
		/// </summary>
		static Delegate GetOnAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_Handler ()
		{
			if (cb_onAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_ == null)
				cb_onAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_);
			return cb_onAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_;
		}

		/// <summary>
		/// Receives a command from Java together with its web view and URI, and passes them to the
		/// managed override.
		/// </summary>
		static void n_OnAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webView, IntPtr native_command, IntPtr native_uri)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
			string? command = JNIEnv.GetString (native_command, JniHandleOwnership.DoNotTransfer);
			// The URI is resolved with the null-forgiving operator, and the command string is
			// treated the same way on the next line. Only the web view keeps its nullable form.
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAirshipCommand (webView, command!, uri!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='onAirshipCommand' and count(parameter)=3 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.net.Uri']]"
		[Register ("onAirshipCommand", "(Landroid/webkit/WebView;Ljava/lang/String;Landroid/net/Uri;)V", "GetOnAirshipCommand_Landroid_webkit_WebView_Ljava_lang_String_Landroid_net_Uri_Handler")]
		protected virtual unsafe void OnAirshipCommand (global::Android.Webkit.WebView? webView, string command, global::Android.Net.Uri? uri)
		{
			// Only the command needs a new Java string. The web view and URI already have handles,
			// so they are kept alive rather than deleted in the finally below.
			IntPtr native_command = JNIEnv.NewString (command);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				__args [1] = new JniArgumentValue (native_command);
				__args [2] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				// Arguments go in Java parameter order: web view, command, URI.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAirshipCommand.(Landroid/webkit/WebView;Ljava/lang/String;Landroid/net/Uri;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_command);
				global::System.GC.KeepAlive (webView);
				global::System.GC.KeepAlive (uri);
			}
		}

		/// <summary>
		/// Cache for the client's onClose native delegate. It is separate from the listener's
		/// onClose, which returns a boolean instead of void.
		/// </summary>
		static Delegate? cb_onClose_Landroid_webkit_WebView_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPL_V: a single web view reference and a void return.
		/// </summary>
		static Delegate GetOnClose_Landroid_webkit_WebView_Handler ()
		{
			if (cb_onClose_Landroid_webkit_WebView_ == null)
				cb_onClose_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClose_Landroid_webkit_WebView_);
			return cb_onClose_Landroid_webkit_WebView_;
		}

		/// <summary>
		/// Passes a Java close notification for a web view to the managed OnClose override.
		/// </summary>
		static void n_OnClose_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webView)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var webView = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webView, JniHandleOwnership.DoNotTransfer);
			__this.OnClose (webView);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='onClose' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register ("onClose", "(Landroid/webkit/WebView;)V", "GetOnClose_Landroid_webkit_WebView_Handler")]
		protected virtual unsafe void OnClose (global::Android.Webkit.WebView? webView)
		{
			// A null web view is sent as a Java null. The wrapper is kept alive until the Java
			// call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClose.(Landroid/webkit/WebView;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (webView);
			}
		}

		/// <summary>
		/// Cache for the removeAuthRequestCredentials native delegate.
		/// </summary>
		static Delegate? cb_removeAuthRequestCredentials_Ljava_lang_String_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPL_V: one string reference and no return value.
		/// </summary>
		static Delegate GetRemoveAuthRequestCredentials_Ljava_lang_String_Handler ()
		{
			if (cb_removeAuthRequestCredentials_Ljava_lang_String_ == null)
				cb_removeAuthRequestCredentials_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveAuthRequestCredentials_Ljava_lang_String_);
			return cb_removeAuthRequestCredentials_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for credential removal. It takes only the host string, the same key
		/// AddAuthRequestCredentials receives first.
		/// </summary>
		static void n_RemoveAuthRequestCredentials_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expectedAuthHost)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? expectedAuthHost = JNIEnv.GetString (native_expectedAuthHost, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAuthRequestCredentials (expectedAuthHost!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='removeAuthRequestCredentials' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeAuthRequestCredentials", "(Ljava/lang/String;)V", "GetRemoveAuthRequestCredentials_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveAuthRequestCredentials (string expectedAuthHost)
		{
			// Creates a Java string for the host key. The finally deletes that local reference
			// once the call completes, even if it throws.
			IntPtr native_expectedAuthHost = JNIEnv.NewString (expectedAuthHost);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_expectedAuthHost);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeAuthRequestCredentials.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_expectedAuthHost);
			}
		}

		/// <summary>
		/// Cache for the removeListener native delegate.
		/// </summary>
		static Delegate? cb_removeListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// Same PPL_V shape as the addListener connector.
		/// </summary>
		static Delegate GetRemoveListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_Handler ()
		{
			if (cb_removeListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ == null)
				cb_removeListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_);
			return cb_removeListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_;
		}

		/// <summary>
		/// Mirrors the addListener entry point: the handle is resolved to the managed implementor
		/// or to an invoker around the Java listener.
		/// </summary>
		static void n_RemoveListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (listener!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.webkit.AirshipWebViewClient.Listener']]"
		[Register ("removeListener", "(Lcom/elnonix/webkit/AirshipWebViewClient$Listener;)V", "GetRemoveListener_Lcom_elnonix_webkit_AirshipWebViewClient_Listener_Handler")]
		public virtual unsafe void RemoveListener (global::ElnoNix.Webkit.AirshipWebViewClient.IListener listener)
		{
			// Passing the same managed listener instance that was given to AddListener sends the
			// same Java handle, so Java receives the object it was given earlier.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeListener.(Lcom/elnonix/webkit/AirshipWebViewClient$Listener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cache for the setActionCompletionCallback native delegate.
		/// </summary>
		static Delegate? cb_setActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPL_V: the callback object reference and a void return.
		/// </summary>
		static Delegate GetSetActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_Handler ()
		{
			if (cb_setActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_ == null)
				cb_setActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_);
			return cb_setActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_;
		}

		/// <summary>
		/// Lets Java reach a managed override of the interface overload. The delegate overload at
		/// the top of the class is not reachable from Java.
		/// </summary>
		static void n_SetActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionCompletionCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the handle as the callback interface, giving either the managed implementor
			// or a wrapper around the Java callback.
			var actionCompletionCallback = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.IActionCompletionCallback> (native_actionCompletionCallback, JniHandleOwnership.DoNotTransfer);
			__this.SetActionCompletionCallback (actionCompletionCallback!);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='setActionCompletionCallback' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionCompletionCallback']]"
		[Register ("setActionCompletionCallback", "(Lcom/elnonix/actions/ActionCompletionCallback;)V", "GetSetActionCompletionCallback_Lcom_elnonix_actions_ActionCompletionCallback_Handler")]
		public virtual unsafe void SetActionCompletionCallback (global::ElnoNix.Actions.IActionCompletionCallback actionCompletionCallback)
		{
			// A null callback is passed as a Java null. A non-null one must be a Java.Lang.Object
			// subclass for the cast to succeed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((actionCompletionCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionCompletionCallback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setActionCompletionCallback.(Lcom/elnonix/actions/ActionCompletionCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (actionCompletionCallback);
			}
		}

		/// <summary>
		/// Cache for the setFaviconEnabled native delegate.
		/// </summary>
		static Delegate? cb_setFaviconEnabled_Z;
#pragma warning disable java-interop // This will require more testing to switch to [UnmanagedCallersOnly], leave alone for now
		/// <summary>
		/// PPZ_V: a JNI boolean instead of an object reference, and a void return.
		/// </summary>
		static Delegate GetSetFaviconEnabled_ZHandler ()
		{
			if (cb_setFaviconEnabled_Z == null)
				cb_setFaviconEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFaviconEnabled_Z);
			return cb_setFaviconEnabled_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so no handle needs resolving apart from the target
		/// object.
		/// </summary>
		static void n_SetFaviconEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFaviconEnabled (enabled);
		}
#pragma warning restore java-interop

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/method[@name='setFaviconEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFaviconEnabled", "(Z)V", "GetSetFaviconEnabled_ZHandler")]
		public virtual unsafe void SetFaviconEnabled (bool enabled)
		{
			// There is no try/finally here: a boolean needs no local reference and no wrapper has
			// to be kept alive. The signature "(Z)V" means one boolean parameter and a void
			// return.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFaviconEnabled.(Z)V", this, __args);
		}
		
		/// <summary>
		/// Builds a listener implementor whose handlers receive this client as their sender.
		/// </summary>
		private AirshipWebViewClient.IListenerImplementor __CreateIListenerImplementor ()
		{
			return new AirshipWebViewClient.IListenerImplementor (this);
		}
		
		/// <summary>
		/// Shared, static member table for the Java class. It maps "name.signature" keys to method
		/// ids and records the managed type used in the ThresholdType checks.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/webkit/AirshipWebViewClient", typeof (AirshipWebViewClient));
		
		/// <summary>
		/// Registered against the existing Java Listener interface without a generated Java class.
		/// The runtime uses this type to give a Java listener object a managed IListener face.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/webkit/AirshipWebViewClient$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Member table for the interface itself, used only to resolve the interface class in
			/// java_class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/webkit/AirshipWebViewClient$Listener", typeof (IListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's own runtime class, not the interface.
			/// Method ids are looked up on it, and it belongs to this instance until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class, used by Validate to check that a handle really implements
			/// Listener.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped object, not the interface, so runtime
				// checks use the class the method ids came from.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Shields the base GetObject. It resolves a handle as IListener, returning an existing
			/// managed peer or a new invoker.
			/// </summary>
			public static new IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the wrapper takes the handle. Wrapping
			/// an object that does not implement Listener throws an InvalidCastException naming
			/// both the actual class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.webkit.AirshipWebViewClient.Listener"));
				return handle;
			}

			/// <summary>
			/// Releases the per-instance class reference before the base disposes the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field stops a second Dispose call from deleting the same global
				// reference twice.
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate must pass before base() stores the handle. The constructor body then
			/// records the object's concrete class for method lookups.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only in the current native
				// frame.
				var __log_class = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so the class handle stays usable in later calls
				// on other frames. The local reference is dropped on the next line.
				class_ref = JNIEnv.NewGlobalRef (__log_class);
				JNIEnv.DeleteLocalRef (__log_class);
			}
			
			/// <summary>
			/// Connector for managed IListener implementations. Java calls onClose on such an
			/// object through this delegate, whose shape PPL_Z takes one reference and returns a
			/// boolean.
			/// </summary>
			static Delegate? cb_onClose_Landroid_webkit_WebView_;
			static Delegate GetOnClose_Landroid_webkit_WebView_Handler ()
			{
				if (cb_onClose_Landroid_webkit_WebView_ == null)
					cb_onClose_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnClose_Landroid_webkit_WebView_);
				return cb_onClose_Landroid_webkit_WebView_;
			}
	
			/// <summary>
			/// The handle belongs to a managed IListener implementation, so GetObject finds that
			/// object and its OnClose result is returned to Java.
			/// </summary>
			static bool n_OnClose_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var view = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_view, JniHandleOwnership.DoNotTransfer);
				bool __result = __this.OnClose (view);
				return __result;
			}
#pragma warning restore java-interop
			/// <summary>
			/// Method id, looked up on the first call and reused afterwards. Zero means not yet
			/// resolved.
			/// </summary>
			IntPtr id_onClose_Landroid_webkit_WebView_;
			/// <summary>
			/// Calls the Java listener's onClose on its concrete class and returns the boolean that
			/// Java reports.
			/// </summary>
			public unsafe bool OnClose (global::Android.Webkit.WebView? view)
			{
				if (id_onClose_Landroid_webkit_WebView_ == IntPtr.Zero)
					id_onClose_Landroid_webkit_WebView_ = JNIEnv.GetMethodID (class_ref, "onClose", "(Landroid/webkit/WebView;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// CallBooleanMethod dispatches virtually, so the Java object's own implementation
				// runs.
				var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onClose_Landroid_webkit_WebView_, __args);
				return __rm;
			}

			/// <summary>
			/// Connector for onPageFinished on managed implementations. PPLL_V takes two references
			/// and returns nothing.
			/// </summary>
			static Delegate? cb_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_;
			static Delegate GetOnPageFinished_Landroid_webkit_WebView_Ljava_lang_String_Handler ()
			{
				if (cb_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_ == null)
					cb_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPageFinished_Landroid_webkit_WebView_Ljava_lang_String_);
				return cb_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_;
			}
	
			/// <summary>
			/// Turns the web view handle and URL string into managed values, then calls the managed
			/// implementor.
			/// </summary>
			static void n_OnPageFinished_Landroid_webkit_WebView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_url)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var view = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_view, JniHandleOwnership.DoNotTransfer);
				string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				__this.OnPageFinished (view, url!);
			}
#pragma warning restore java-interop
			/// <summary>
			/// Method id for onPageFinished, resolved lazily in the same way as the onClose id.
			/// </summary>
			IntPtr id_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_;
			public unsafe void OnPageFinished (global::Android.Webkit.WebView? view, string url)
			{
				if (id_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_ == IntPtr.Zero)
					id_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPageFinished", "(Landroid/webkit/WebView;Ljava/lang/String;)V");
				// The URL becomes a Java string local reference, which is deleted after the call.
				IntPtr native_url = JNIEnv.NewString (url);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JValue (native_url);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPageFinished_Landroid_webkit_WebView_Ljava_lang_String_, __args);
				// Frees the string's local reference so repeated page-finished calls do not pile
				// up references in the current frame.
				JNIEnv.DeleteLocalRef (native_url);
			}

			/// <summary>
			/// Connector for onReceivedError on managed implementations: three references in,
			/// nothing returned.
			/// </summary>
			static Delegate? cb_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_;
			static Delegate GetOnReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_Handler ()
			{
				if (cb_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_ == null)
					cb_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_);
				return cb_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_;
			}
	
			/// <summary>
			/// The request and error may arrive as null, and they are passed on without the
			/// null-forgiving operator.
			/// </summary>
			static void n_OnReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_request, IntPtr native_error)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Webkit.AirshipWebViewClient.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var view = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_view, JniHandleOwnership.DoNotTransfer);
				var request = global::Java.Lang.Object.GetObject<global::Android.Webkit.IWebResourceRequest> (native_request, JniHandleOwnership.DoNotTransfer);
				var error = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebResourceError> (native_error, JniHandleOwnership.DoNotTransfer);
				__this.OnReceivedError (view, request, error);
			}
#pragma warning restore java-interop
			/// <summary>
			/// Method id for onReceivedError, resolved on first use.
			/// </summary>
			IntPtr id_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_;
			/// <summary>
			/// Forwards an error report to the Java listener. All three arguments are existing
			/// handles, so nothing needs deleting afterwards.
			/// </summary>
			public unsafe void OnReceivedError (global::Android.Webkit.WebView? view, global::Android.Webkit.IWebResourceRequest? request, global::Android.Webkit.WebResourceError? error)
			{
				if (id_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_ == IntPtr.Zero)
					id_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_ = JNIEnv.GetMethodID (class_ref, "onReceivedError", "(Landroid/webkit/WebView;Landroid/webkit/WebResourceRequest;Landroid/webkit/WebResourceError;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_, __args);
			}
		}
		
		
		/// <summary>
		/// Event data for a close notification. Handled has a setter so that a handler can change
		/// the answer returned to Java.
		/// </summary>
		public class CloseEventArgs : global::System.EventArgs {

			/// <summary>
			/// The web view stored here becomes View. IListenerImplementor always passes true for
			/// handled.
			/// </summary>
			public CloseEventArgs (bool handled, global::Android.Webkit.WebView view){
				this.handled = handled;
				this.view = view;
			}

			bool handled;

			public bool Handled {
				get { return this.handled; }
				set { this.handled = value; }
			}
			global::Android.Webkit.WebView view;
			public global::Android.Webkit.WebView View { get { return this.view; } }

		}

		/// <summary>
		/// Event data for a finished page load, holding the web view and the URL.
		/// </summary>
		public class PageFinishedEventArgs : global::System.EventArgs {

			public PageFinishedEventArgs (global::Android.Webkit.WebView view, string url){
				this.view = view;
				this.url = url;
			}

			global::Android.Webkit.WebView view;
			public global::Android.Webkit.WebView View { get { return this.view; } }

			string url;
			public string Url { get { return this.url; } }

		}

		/// <summary>
		/// Event data for a load error, holding the web view, the failed request and the error
		/// reported for it.
		/// </summary>
		public class ReceivedErrorEventArgs : global::System.EventArgs {

			public ReceivedErrorEventArgs (global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request, global::Android.Webkit.WebResourceError error){
				this.view = view;
				this.request = request;
				this.error = error;
			}

			global::Android.Webkit.WebView view;
			public global::Android.Webkit.WebView View { get { return this.view; } }

			global::Android.Webkit.IWebResourceRequest request;
			public global::Android.Webkit.IWebResourceRequest Request { get { return this.request; } }

			global::Android.Webkit.WebResourceError error;
			public global::Android.Webkit.WebResourceError Error { get { return this.error; } }
		}
		/// <summary>
		/// Registered with its own Java class name, which forwards each Listener call to this
		/// managed object. Handing one of these to AddListener lets managed handlers receive the
		/// callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/elnonix/webkit/AirshipWebViewClient_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Object passed as sender to every handler. When created through
			/// __CreateIListenerImplementor, it is the client instance.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance returns a local reference, which the base constructor takes over
			/// through TransferLocalRef.
			/// </summary>
			public IListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/webkit/AirshipWebViewClient_ListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef) 
			{

				// Runs the Java "()V" constructor on the handle the base constructor now owns.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate field instead of an event. Combined delegates all receive the same
			/// CloseEventArgs, so the last handler to set Handled decides the result.
			/// </summary>
			public EventHandler<CloseEventArgs>? OnCloseHandler;
			/// <summary>
			/// Returns false when no handler is set. Otherwise the handlers receive args with
			/// Handled preset to true and may clear it: a single handler that sets it to false
			/// makes Java receive false.
			/// </summary>
			public bool OnClose (global::Android.Webkit.WebView view)
			{
				var __h = OnCloseHandler;
				if (__h == null)
					return default(bool);
				var __e = new CloseEventArgs (true, view);
				__h (sender, __e);
				return __e.Handled;
			}

			/// <summary>
			/// Handler for page-finished calls. It may stay null, in which case the call is
			/// ignored.
			/// </summary>
			public EventHandler<PageFinishedEventArgs>? OnPageFinishedHandler;
			/// <summary>
			/// Copies the field into a local before testing it, so a handler removed on another
			/// thread between the null check and the call does not cause a null invocation.
			/// </summary>
			public void OnPageFinished (global::Android.Webkit.WebView view, string url)
			{
				var __h = OnPageFinishedHandler;
				if (__h != null)
					__h (sender, new PageFinishedEventArgs (view, url));
			}

			/// <summary>
			/// Handler for error calls. It may stay null.
			/// </summary>
			public EventHandler<ReceivedErrorEventArgs>? OnReceivedErrorHandler;
			/// <summary>
			/// Builds a fresh ReceivedErrorEventArgs for each call, only when a handler is present.
			/// </summary>
			public void OnReceivedError (global::Android.Webkit.WebView view, global::Android.Webkit.IWebResourceRequest request, global::Android.Webkit.WebResourceError error)
			{
				var __h = OnReceivedErrorHandler;
				if (__h != null)
					__h (sender, new ReceivedErrorEventArgs (view, request, error));
			}
			/// <summary>
			/// True only when all three handler fields are null. For example, with only
			/// OnPageFinishedHandler set it returns false.
			/// </summary>
			internal static new bool __IsEmpty (IListenerImplementor value)
			{
				return (value.OnCloseHandler == null && value.OnPageFinishedHandler == null && value.OnReceivedErrorHandler == null);
			}
		}
		
		/// <summary>
		/// The third Register argument names IListenerInvoker, the type the runtime uses when a
		/// Java object implementing Listener must be seen as an IListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/webkit/AirshipWebViewClient$Listener", "", "ElnoNix.Webkit.AirshipWebViewClient/IListenerInvoker")]
		public interface IListener : global::Android.Runtime.IJavaObject
		{
			
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/interface[@name='AirshipWebViewClient.Listener']/method[@name='onClose' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
			[Register ("onClose", "(Landroid/webkit/WebView;)Z", "GetOnClose_Landroid_webkit_WebView_Handler:ElnoNix.Webkit.AirshipWebViewClient/IListenerInvoker, PelroFen.Android.Core")]
			bool OnClose (global::Android.Webkit.WebView? view);
			
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/interface[@name='AirshipWebViewClient.Listener']/method[@name='onPageFinished' and count(parameter)=2 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='java.lang.String']]"
			[Register ("onPageFinished", "(Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOnPageFinished_Landroid_webkit_WebView_Ljava_lang_String_Handler:ElnoNix.Webkit.AirshipWebViewClient/IListenerInvoker, PelroFen.Android.Core")]
			void OnPageFinished (global::Android.Webkit.WebView? view, string url);
			
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.webkit']/class[@name='AirshipWebViewClient']/interface[@name='AirshipWebViewClient.Listener']/method[@name='onReceivedError' and count(parameter)=3 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='android.webkit.WebResourceRequest'] and parameter[3][@type='android.webkit.WebResourceError']]"
			[Register ("onReceivedError", "(Landroid/webkit/WebView;Landroid/webkit/WebResourceRequest;Landroid/webkit/WebResourceError;)V", "GetOnReceivedError_Landroid_webkit_WebView_Landroid_webkit_WebResourceRequest_Landroid_webkit_WebResourceError_Handler:ElnoNix.Webkit.AirshipWebViewClient/IListenerInvoker, PelroFen.Android.Core")]
			void OnReceivedError (global::Android.Webkit.WebView? view, global::Android.Webkit.IWebResourceRequest? request, global::Android.Webkit.WebResourceError? error);
			
		}
	}
}
