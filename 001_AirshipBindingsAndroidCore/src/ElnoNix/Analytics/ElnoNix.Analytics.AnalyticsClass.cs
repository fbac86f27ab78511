/*
 * Exposes the Java analytics component to .NET. Each property and method forwards to the Java
 * method of the same name through the shared _members table, and strings, booleans and object
 * handles are converted across JNI. The reverse path runs through the static Get*Handler and n_*
 * pairs, which let calls made from Java reach overrides in managed subclasses. Nested invoker
 * classes wrap Java objects that implement the event-listener, header-delegate and extension-name
 * interfaces; each caches its class reference and method ids. The C# events at the end are built
 * on AddAnalyticsListener and AddEventListener, with one weakly held implementor per listener kind
 * that passes Java callbacks to the attached handlers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics", DoNotGenerateAcw=true)]
	public partial class AnalyticsClass : global::ElnoNix.AirshipComponent {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_CORDOVA']"
		[Register ("EXTENSION_CORDOVA")]
		public const string ExtensionCordova = (string) "cordova";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_FLUTTER']"
		[Register ("EXTENSION_FLUTTER")]
		public const string ExtensionFlutter = (string) "flutter";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_REACT_NATIVE']"
		[Register ("EXTENSION_REACT_NATIVE")]
		public const string ExtensionReactNative = (string) "react-native";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_TITANIUM']"
		[Register ("EXTENSION_TITANIUM")]
		public const string ExtensionTitanium = (string) "titanum";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_UNITY']"
		[Register ("EXTENSION_UNITY")]
		public const string ExtensionUnity = (string) "unity";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/field[@name='EXTENSION_XAMARIN']"
		[Register ("EXTENSION_XAMARIN")]
		public const string ExtensionXamarin = (string) "xamarin";

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/interface[@name='Analytics.EventListener']"
		[Register ("com/elnonix/analytics/Analytics$EventListener", "", "ElnoNix.Analytics.AnalyticsClass/IEventListenerInvoker")]
		public partial interface IEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/interface[@name='Analytics.EventListener']/method[@name='onEventAdded' and count(parameter)=2 and parameter[1][@type='com.elnonix.analytics.Event'] and parameter[2][@type='java.lang.String']]"
			[Register ("onEventAdded", "(Lcom/elnonix/analytics/Event;Ljava/lang/String;)V", "GetOnEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_Handler:ElnoNix.Analytics.AnalyticsClass/IEventListenerInvoker, AirshipBindings.Android.Core")]
			void OnEventAdded (global::ElnoNix.Analytics.Event e, string sessionId);

		}

		[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics$AnalyticsHeaderDelegate", DoNotGenerateAcw=true)]
		internal partial class IAnalyticsHeaderDelegateInvoker : global::Java.Lang.Object, IAnalyticsHeaderDelegate {

			/// <summary>
			/// Member table keyed by the Java header-delegate interface name; java_class_ref reads
			/// that interface's class handle from it for the instance check in Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/Analytics$AnalyticsHeaderDelegate", typeof (IAnalyticsHeaderDelegateInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the interface-level member table instead of the base one, so the runtime
			/// resolves members of this peer against the header-delegate interface.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the concrete class of the wrapped object captured in the constructor, not
			/// the interface class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. It is created in
			/// the constructor, released in Dispose, and the method ids below are looked up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Runs as the base constructor's argument, before any handle is stored. A handle whose
			/// object does not implement the interface is rejected with InvalidCastException naming
			/// its actual class, so no peer is built around the wrong type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.elnonix.analytics.Analytics.AnalyticsHeaderDelegate'.");
				return handle;
			}

			/// <summary>
			/// The zero check and reset make a second Dispose skip DeleteGlobalRef; the base
			/// disposal then runs for the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The transfer flag is passed through unchanged, so the caller decides whether this
			/// peer adopts the handle.
			/// </summary>
			public IAnalyticsHeaderDelegateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame. It is promoted to a global reference for the life of this invoker, and
				// the local one is deleted at once so the local reference table does not grow.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback delegate built on first request by GetOnCreateAnalyticsHeadersHandler and
			/// shared by all later requests.
			/// </summary>
			static Delegate cb_onCreateAnalyticsHeaders;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of OnCreateAnalyticsHeaders. The runtime asks for it
			/// when a managed implementation of the interface is exposed to Java, and the wrapped
			/// n_OnCreateAnalyticsHeaders then receives Java's onCreateAnalyticsHeaders calls.
			/// </summary>
			static Delegate GetOnCreateAnalyticsHeadersHandler ()
			{
				if (cb_onCreateAnalyticsHeaders == null)
					cb_onCreateAnalyticsHeaders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OnCreateAnalyticsHeaders);
				return cb_onCreateAnalyticsHeaders;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java-to-managed path: the managed implementor is found without taking ownership of
			/// native__this, which stays with the Java caller. The dictionary it returns is
			/// converted into a new local java.util.Map reference for Java.
			/// </summary>
			static IntPtr n_OnCreateAnalyticsHeaders (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).OnCreateAnalyticsHeaders ());
			}

			/// <summary>
			/// Method id for onCreateAnalyticsHeaders, resolved lazily on the first call; zero
			/// means it has not been looked up yet.
			/// </summary>
			IntPtr id_onCreateAnalyticsHeaders;
			public global::System.Collections.Generic.IDictionary<string, string> OnCreateAnalyticsHeaders ()
			{
				if (id_onCreateAnalyticsHeaders == IntPtr.Zero)
					id_onCreateAnalyticsHeaders = JNIEnv.GetMethodID (class_ref, "onCreateAnalyticsHeaders", "()Ljava/util/Map;");
				// The Map comes back as a local reference and is taken over by the dictionary
				// wrapper through TransferLocalRef, so no separate DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_onCreateAnalyticsHeaders), JniHandleOwnership.TransferLocalRef);
			}

		}
		[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics$AnalyticsHeaderDelegate", "", "ElnoNix.Analytics.AnalyticsClass/IAnalyticsHeaderDelegateInvoker")]
		public partial interface IAnalyticsHeaderDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// The connector string points the runtime at GetOnCreateAnalyticsHeadersHandler on the
			/// invoker type, which wires Java calls to managed implementations of this method.
			/// </summary>
			[Register ("onCreateAnalyticsHeaders", "()Ljava/util/Map;", "GetOnCreateAnalyticsHeadersHandler:ElnoNix.Analytics.AnalyticsClass/IAnalyticsHeaderDelegateInvoker, AirshipBindings.Android.Core")]
			global::System.Collections.Generic.IDictionary<string, string> OnCreateAnalyticsHeaders ();

		}

		[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics$EventListener", DoNotGenerateAcw=true)]
		internal partial class IEventListenerInvoker : global::Java.Lang.Object, IEventListener {

			/// <summary>
			/// Member table for the EventListener interface; Validate checks each incoming handle
			/// against the class it exposes through java_class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/Analytics$EventListener", typeof (IEventListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference owned by this invoker. The constructor sets it, Dispose frees
			/// it, and OnEventAdded resolves its method id against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Throws InvalidCastException before the base constructor runs when the handle's
			/// object is not an EventListener. The message names the object's real Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.elnonix.analytics.Analytics.EventListener'.");
				return handle;
			}

			/// <summary>
			/// Frees the class reference at most once; after the reset, a repeated Dispose only
			/// reaches the base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so the class lookup below only ever sees a handle that
			/// implements the interface.
			/// </summary>
			public IEventListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference lasts only for the current JNI frame, so it is copied
				// to a global reference and then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Lazily created delegate around
			/// n_OnEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_; null until the
			/// runtime first asks for it.
			/// </summary>
			static Delegate cb_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute of IEventListener.OnEventAdded; the
			/// delegate type matches the four-pointer, void signature of the callback.
			/// </summary>
			static Delegate GetOnEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_Handler ()
			{
				if (cb_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_ == null)
					cb_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_);
				return cb_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// The listener peer and the Event are looked up without taking ownership, because both
			/// references belong to the Java caller. The session id is copied into a .NET string,
			/// and a null Java argument arrives as null.
			/// </summary>
			static void n_OnEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_sessionId)
			{
				global::ElnoNix.Analytics.AnalyticsClass.IEventListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IEventListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Analytics.Event e = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (native_e, JniHandleOwnership.DoNotTransfer);
				string sessionId = JNIEnv.GetString (native_sessionId, JniHandleOwnership.DoNotTransfer);
				__this.OnEventAdded (e, sessionId);
			}

			/// <summary>
			/// Method id for onEventAdded, cached per invoker after the first lookup.
			/// </summary>
			IntPtr id_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_;
			/// <summary>
			/// Managed-to-Java path: a null Event is sent as a null JNI reference, and the session
			/// id becomes a new Java string local reference.
			/// </summary>
			public unsafe void OnEventAdded (global::ElnoNix.Analytics.Event e, string sessionId)
			{
				if (id_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_ == IntPtr.Zero)
					id_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEventAdded", "(Lcom/elnonix/analytics/Event;Ljava/lang/String;)V");
				IntPtr native_sessionId = JNIEnv.NewString (sessionId);
				// The two arguments sit in a stack buffer, so the call allocates nothing on the
				// managed heap.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				__args [1] = new JValue (native_sessionId);
				JNIEnv.CallVoidMethod  (Handle, id_onEventAdded_Lcom_elnonix_analytics_Event_Ljava_lang_String_, __args);
				// Releases only the Java string made for this call; the Event handle stays owned
				// by its managed wrapper.
				JNIEnv.DeleteLocalRef (native_sessionId);
			}

		}

		[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics$ExtensionName", DoNotGenerateAcw = true)]
		internal partial class IExtensionNameInvoker : global::Java.Lang.Object, IExtensionName {

			/// <summary>
			/// Member table for the ExtensionName annotation type. Because ExtensionName extends
			/// IAnnotation, this invoker also forwards annotationType, equals, hashCode and
			/// toString.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/Analytics$ExtensionName", typeof (IExtensionNameInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so that callers get an IExtensionName peer for the handle;
			/// the transfer argument decides whether the caller's reference is adopted.
			/// </summary>
			public static new IExtensionName GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IExtensionName> (handle, transfer);
			}

			/// <summary>
			/// Any handle whose object is not an ExtensionName fails here with InvalidCastException
			/// before the peer exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.elnonix.analytics.Analytics.ExtensionName'.");
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once, then lets the base disposal run.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class of the wrapped annotation object is kept as a global reference; all four
			/// method ids below are resolved against it.
			/// </summary>
			public IExtensionNameInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the annotationType callback, filled by GetAnnotationTypeHandler
			/// on first use.
			/// </summary>
			static Delegate cb_annotationType;
#pragma warning disable 0169
			static Delegate GetAnnotationTypeHandler ()
			{
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
				return cb_annotationType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the managed AnnotationType on a borrowed peer and returns its Class as a new
			/// local reference that Java receives.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IExtensionName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).AnnotationType ());
			}

			IntPtr id_annotationType;
			public global::Java.Lang.Class AnnotationType ()
			{
				// annotationType is looked up once per invoker; later calls reuse the cached id.
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				// The returned local reference is adopted by the Java.Lang.Class wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}
#pragma warning restore 0169

			/// <summary>
			/// The cast to IAnnotation selects the Java equals binding that takes a
			/// Java.Lang.Object instead of System.Object.Equals. A null Java argument arrives as a
			/// null obj.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				global::ElnoNix.Analytics.AnalyticsClass.IExtensionName __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IExtensionName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			}

			IntPtr id_equals_Ljava_lang_Object_;
			/// <summary>
			/// A null obj is sent as a null JNI reference, so Java's equals decides the result
			/// rather than a managed shortcut.
			/// </summary>
			public unsafe bool Equals (global::Java.Lang.Object obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				return JNIEnv.CallBooleanMethod  (Handle, id_equals_Ljava_lang_Object_, __args);
			}

			static Delegate cb_hashCode;
#pragma warning disable 0169
			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
				return cb_hashCode;
			}
#pragma warning restore 0169

			/// <summary>
			/// Casting to IAnnotation makes the call reach the Java hashCode binding instead of
			/// System.Object.GetHashCode.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				return ((global::Java.Lang.Annotation.IAnnotation) global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IExtensionName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)).GetHashCode ();
			}

			IntPtr id_hashCode;
			/// <summary>
			/// Returns Java's hashCode of the wrapped object. The method hides
			/// System.Object.GetHashCode rather than overriding it, so a call made through a plain
			/// object reference does not reach it.
			/// </summary>
			public int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_hashCode);
			}

			static Delegate cb_toString;
#pragma warning disable 0169
			static Delegate GetToStringHandler ()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
				return cb_toString;
			}
#pragma warning restore 0169

			/// <summary>
			/// Turns the managed ToString result into a new Java string local reference; the cast
			/// to IAnnotation picks the Java binding over System.Object.ToString.
			/// </summary>
			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IExtensionName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)).ToString ());
			}

			IntPtr id_toString;
			/// <summary>
			/// Like GetHashCode, this hides System.Object.ToString, so only calls typed against
			/// this invoker or the interface come here.
			/// </summary>
			public string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// GetString copies the Java result into a .NET string and deletes the local
				// reference it was handed.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

		}
		[global::Android.Runtime.Register ("com/elnonix/analytics/Analytics$ExtensionName", DoNotGenerateAcw=true)]
		public partial interface IExtensionName : global::Java.Lang.Annotation.IAnnotation {
		}

		/// <summary>
		/// Member table for the Java Analytics class. Every property and method of AnalyticsClass
		/// resolves its Java method through it from the name-and-signature __id strings below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/Analytics", typeof (AnalyticsClass));

		/// <summary>
		/// Hides the inherited class_ref so that code here gets the Analytics class handle, not the
		/// base component's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// binding stands for. The runtime uses them to choose between virtual and non-virtual Java
		/// calls, so a managed subclass can call the base member without re-entering its own
		/// override.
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
		/// Used by the runtime to wrap an existing Java Analytics object; the transfer flag says
		/// whether the handle is adopted.
		/// </summary>
		protected AnalyticsClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/constructor[@name='Analytics' and count(parameter)=7]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/locale/LocaleManager;Lcom/elnonix/permission/PermissionsManager;)V", "")]
		public unsafe AnalyticsClass (global::Android.Content.Context context, global::ElnoNix.PreferenceDataStore dataStore, global::Com.Elnonix.Config.AirshipRuntimeConfig runtimeConfig, global::ElnoNix.PrivacyManager privacyManager, global::ElnoNix.Channel.AirshipChannel channel, global::ElnoNix.Locale.LocaleManager localeManager, global::Com.Elnonix.Permission.PermissionsManager permissionsManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the seven-argument Java constructor. The order and types of the
			// argument buffer filled below must match it.
			const string __id = "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/locale/LocaleManager;Lcom/elnonix/permission/PermissionsManager;)V";

			// Handle is already set when this managed peer is being attached to a Java object that
			// already exists; the Java constructor must not run a second time then.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Each argument becomes its JNI handle, or a null reference when the managed
				// argument is null. Nothing here checks for null, so the Java constructor decides
				// what a null argument means.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((dataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataStore).Handle);
				__args [2] = new JniArgumentValue ((runtimeConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runtimeConfig).Handle);
				__args [3] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
				__args [4] = new JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				__args [5] = new JniArgumentValue ((localeManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localeManager).Handle);
				__args [6] = new JniArgumentValue ((permissionsManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permissionsManager).Handle);
				// Creation is split in two so that SetHandle binds the new local reference to this
				// peer before FinishCreateInstance runs the Java constructor. A callback from that
				// constructor into an overriding member can then find this instance. GetType lets
				// a managed subclass supply its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive holds every managed argument until the JNI call has returned, so none
				// is finalized and its handle freed while Java still uses it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dataStore);
				global::System.GC.KeepAlive (runtimeConfig);
				global::System.GC.KeepAlive (privacyManager);
				global::System.GC.KeepAlive (channel);
				global::System.GC.KeepAlive (localeManager);
				global::System.GC.KeepAlive (permissionsManager);
			}
		}

		/// <summary>
		/// Connector delegates for methods whose Get*Handler appears further down; each stays null
		/// until the runtime first asks for it.
		/// </summary>
		static Delegate cb_addAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_;

		static Delegate cb_addEvent_Lcom_elnonix_analytics_Event_;

		static Delegate cb_addEventListener_Lcom_elnonix_analytics_Analytics_EventListener_;

		static Delegate cb_addHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_;

		static Delegate cb_editAssociatedIdentifiers;

		static Delegate cb_registerSDKExtension_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_removeAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_;

		static Delegate cb_trackScreen_Ljava_lang_String_;

		static Delegate cb_uploadEvents;
#pragma warning disable 0169
		static Delegate cb_getAssociatedIdentifiers;
		/// <summary>
		/// Connector named in the Register attribute of the AssociatedIdentifiers getter; it wraps
		/// n_GetAssociatedIdentifiers once and reuses the delegate.
		/// </summary>
		static Delegate GetGetAssociatedIdentifiersHandler ()
		{
			if (cb_getAssociatedIdentifiers == null)
				cb_getAssociatedIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAssociatedIdentifiers);
			return cb_getAssociatedIdentifiers;
		}

		/// <summary>
		/// Runs when Java calls getAssociatedIdentifiers on an object whose managed type overrides
		/// the property. The peer is borrowed, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetAssociatedIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AssociatedIdentifiers);
		}
#pragma warning restore 0169

		public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers AssociatedIdentifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='getAssociatedIdentifiers' and count(parameter)=0]"
			[Register ("getAssociatedIdentifiers", "()Lcom/elnonix/analytics/AssociatedIdentifiers;", "GetGetAssociatedIdentifiersHandler")]
			get {
				const string __id = "getAssociatedIdentifiers.()Lcom/elnonix/analytics/AssociatedIdentifiers;";
				// getAssociatedIdentifiers takes no arguments, so the argument buffer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject adopts the returned local reference; a peer already registered for the
				// same Java object is returned instead of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getConversionMetadata;
		static Delegate GetGetConversionMetadataHandler ()
		{
			if (cb_getConversionMetadata == null)
				cb_getConversionMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversionMetadata);
			return cb_getConversionMetadata;
		}

		/// <summary>
		/// Returns the managed ConversionMetadata as a new Java string local reference; a null .NET
		/// string becomes a null Java reference.
		/// </summary>
		static IntPtr n_GetConversionMetadata (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConversionMetadata);
		}

		static Delegate cb_setConversionMetadata_Ljava_lang_String_;
		static Delegate GetSetConversionMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_setConversionMetadata_Ljava_lang_String_ == null)
				cb_setConversionMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConversionMetadata_Ljava_lang_String_);
			return cb_setConversionMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java argument is copied into .NET (null stays null) and assigned through the virtual
		/// property, so an overriding setter in a subclass receives it.
		/// </summary>
		static void n_SetConversionMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metadata)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string metadata = JNIEnv.GetString (native_metadata, JniHandleOwnership.DoNotTransfer);
			__this.ConversionMetadata = metadata;
		}
#pragma warning restore 0169

		public virtual unsafe string ConversionMetadata {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='getConversionMetadata' and count(parameter)=0]"
			[Register ("getConversionMetadata", "()Ljava/lang/String;", "GetGetConversionMetadataHandler")]
			get {
				const string __id = "getConversionMetadata.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the Java string's local reference after
				// copying it.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='setConversionMetadata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConversionMetadata", "(Ljava/lang/String;)V", "GetSetConversionMetadata_Ljava_lang_String_Handler")]
			set {
				const string __id = "setConversionMetadata.(Ljava/lang/String;)V";
				// value is turned into a Java string local reference, and the finally below
				// deletes it even when the Java setter throws.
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

#pragma warning disable 0169
		static Delegate cb_getConversionSendId;
		static Delegate GetGetConversionSendIdHandler ()
		{
			if (cb_getConversionSendId == null)
				cb_getConversionSendId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversionSendId);
			return cb_getConversionSendId;
		}

		/// <summary>
		/// Hands the managed ConversionSendId to Java as a freshly created string local reference.
		/// </summary>
		static IntPtr n_GetConversionSendId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConversionSendId);
		}

		static Delegate cb_setConversionSendId_Ljava_lang_String_;
		static Delegate GetSetConversionSendId_Ljava_lang_String_Handler ()
		{
			if (cb_setConversionSendId_Ljava_lang_String_ == null)
				cb_setConversionSendId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConversionSendId_Ljava_lang_String_);
			return cb_setConversionSendId_Ljava_lang_String_;
		}

		/// <summary>
		/// The borrowed Java string is copied before the managed setter runs, so the setter never
		/// sees the JNI reference.
		/// </summary>
		static void n_SetConversionSendId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendId)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string sendId = JNIEnv.GetString (native_sendId, JniHandleOwnership.DoNotTransfer);
			__this.ConversionSendId = sendId;
		}
#pragma warning restore 0169

		public virtual unsafe string ConversionSendId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='getConversionSendId' and count(parameter)=0]"
			[Register ("getConversionSendId", "()Ljava/lang/String;", "GetGetConversionSendIdHandler")]
			get {
				const string __id = "getConversionSendId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java string returned by getConversionSendId is copied and its local
				// reference released in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='setConversionSendId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConversionSendId", "(Ljava/lang/String;)V", "GetSetConversionSendId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setConversionSendId.(Ljava/lang/String;)V";
				// The send id is passed to Java as a temporary string reference, which is released
				// after the call whatever its outcome.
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

#pragma warning disable 0169
		static Delegate cb_isEnabled;
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Booleans cross JNI as plain values, so no reference is created or released on either
		/// side.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}

		static Delegate cb_setEnabled_Z;
		/// <summary>
		/// The connector carries the Obsolete mark but is still named in the setter's Register
		/// attribute. Java calls to setEnabled on a managed subclass reach the Enabled setter
		/// through it.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter so that a subclass override handles the Java
			// call.
			__this.Enabled = enabled;
		}
#pragma warning restore 0169

		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
				// isEnabled has no parameters, so no argument buffer is passed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
				// A single stack slot carries the bool; nothing has to be released afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		static Delegate cb_isAppInForeground;
		static Delegate GetIsAppInForegroundHandler ()
		{
			if (cb_isAppInForeground == null)
				cb_isAppInForeground = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAppInForeground);
			return cb_isAppInForeground;
		}

		/// <summary>
		/// Only a getter connector exists here, because IsAppInForeground has no setter.
		/// </summary>
		static bool n_IsAppInForeground (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAppInForeground;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsAppInForeground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='isAppInForeground' and count(parameter)=0]"
			[Register ("isAppInForeground", "()Z", "GetIsAppInForegroundHandler")]
			get {
				const string __id = "isAppInForeground.()Z";
				// The value comes straight from Java on each read; nothing is cached on the
				// managed side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getSessionId;
		static Delegate GetGetSessionIdHandler ()
		{
			if (cb_getSessionId == null)
				cb_getSessionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionId);
			return cb_getSessionId;
		}

		/// <summary>
		/// Sends the managed SessionId back to Java as a new string local reference, or a null
		/// reference when it is null.
		/// </summary>
		static IntPtr n_GetSessionId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SessionId);
		}
#pragma warning restore 0169

		public virtual unsafe string SessionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='getSessionId' and count(parameter)=0]"
			[Register ("getSessionId", "()Ljava/lang/String;", "GetGetSessionIdHandler")]
			get {
				const string __id = "getSessionId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java session id string is copied into .NET, and its local reference is
				// deleted by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in AddAnalyticsListener's Register attribute; it fills the cb_ field
		/// declared near the top on first use.
		/// </summary>
		static Delegate GetAddAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_Handler ()
		{
			if (cb_addAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ == null)
				cb_addAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_);
			return cb_addAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_;
		}

		/// <summary>
		/// Java's listener is wrapped as IAnalyticsListener without owning the reference, then
		/// passed to the virtual AddAnalyticsListener so that an override sees it.
		/// </summary>
		static void n_AddAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_analyticsListener)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Analytics.IAnalyticsListener analyticsListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.IAnalyticsListener> (native_analyticsListener, JniHandleOwnership.DoNotTransfer);
			__this.AddAnalyticsListener (analyticsListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='addAnalyticsListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.analytics.AnalyticsListener']]"
		[Register ("addAnalyticsListener", "(Lcom/elnonix/analytics/AnalyticsListener;)V", "GetAddAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_Handler")]
		public virtual unsafe void AddAnalyticsListener (global::ElnoNix.Analytics.IAnalyticsListener analyticsListener)
		{
			// Called by user code and by the add accessors of CustomEventAdded, RegionEventAdded
			// and ScreenTracked, which pass their shared implementor.
			const string __id = "addAnalyticsListener.(Lcom/elnonix/analytics/AnalyticsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null reference, and the Java method decides how to
				// handle it.
				__args [0] = new JniArgumentValue ((analyticsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has received its handle.
				global::System.GC.KeepAlive (analyticsListener);
			}
		}

#pragma warning disable 0169
		static Delegate GetAddEvent_Lcom_elnonix_analytics_Event_Handler ()
		{
			if (cb_addEvent_Lcom_elnonix_analytics_Event_ == null)
				cb_addEvent_Lcom_elnonix_analytics_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEvent_Lcom_elnonix_analytics_Event_);
			return cb_addEvent_Lcom_elnonix_analytics_Event_;
		}

		/// <summary>
		/// The Event arrives as a borrowed reference, is wrapped without taking ownership and is
		/// routed to the virtual AddEvent.
		/// </summary>
		static void n_AddEvent_Lcom_elnonix_analytics_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Analytics.Event e = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.AddEvent (e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='addEvent' and count(parameter)=1 and parameter[1][@type='com.elnonix.analytics.Event']]"
		[Register ("addEvent", "(Lcom/elnonix/analytics/Event;)V", "GetAddEvent_Lcom_elnonix_analytics_Event_Handler")]
		public virtual unsafe void AddEvent (global::ElnoNix.Analytics.Event e)
		{
			const string __id = "addEvent.(Lcom/elnonix/analytics/Event;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Event goes to Java by handle only; the managed wrapper keeps ownership, and
				// KeepAlive below stops it from being collected during the call.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (e);
			}
		}

#pragma warning disable 0169
		static Delegate GetAddEventListener_Lcom_elnonix_analytics_Analytics_EventListener_Handler ()
		{
			if (cb_addEventListener_Lcom_elnonix_analytics_Analytics_EventListener_ == null)
				cb_addEventListener_Lcom_elnonix_analytics_Analytics_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEventListener_Lcom_elnonix_analytics_Analytics_EventListener_);
			return cb_addEventListener_Lcom_elnonix_analytics_Analytics_EventListener_;
		}

		/// <summary>
		/// Wraps Java's EventListener argument through IEventListenerInvoker when it is not already
		/// a managed peer, then calls the virtual AddEventListener.
		/// </summary>
		static void n_AddEventListener_Lcom_elnonix_analytics_Analytics_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventListener)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Analytics.AnalyticsClass.IEventListener eventListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IEventListener> (native_eventListener, JniHandleOwnership.DoNotTransfer);
			__this.AddEventListener (eventListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='addEventListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.analytics.Analytics.EventListener']]"
		[Register ("addEventListener", "(Lcom/elnonix/analytics/Analytics$EventListener;)V", "GetAddEventListener_Lcom_elnonix_analytics_Analytics_EventListener_Handler")]
		public virtual unsafe void AddEventListener (global::ElnoNix.Analytics.AnalyticsClass.IEventListener eventListener)
		{
			// Also called by the add accessor of the Event event to register its
			// IEventListenerImplementor with Java.
			const string __id = "addEventListener.(Lcom/elnonix/analytics/Analytics$EventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((eventListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The listener wrapper must outlive the JNI call, or its handle could be released
				// while Java is still reading it.
				global::System.GC.KeepAlive (eventListener);
			}
		}

#pragma warning disable 0169
		static Delegate GetAddHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_Handler ()
		{
			if (cb_addHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_ == null)
				cb_addHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_);
			return cb_addHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_;
		}

		/// <summary>
		/// Gives an overriding AddHeaderDelegate a managed IAnalyticsHeaderDelegate for the Java
		/// delegate passed in, without taking ownership of the reference.
		/// </summary>
		static void n_AddHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headerDelegate)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate headerDelegate = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate> (native_headerDelegate, JniHandleOwnership.DoNotTransfer);
			__this.AddHeaderDelegate (headerDelegate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='addHeaderDelegate' and count(parameter)=1 and parameter[1][@type='com.elnonix.analytics.Analytics.AnalyticsHeaderDelegate']]"
		[Register ("addHeaderDelegate", "(Lcom/elnonix/analytics/Analytics$AnalyticsHeaderDelegate;)V", "GetAddHeaderDelegate_Lcom_elnonix_analytics_Analytics_AnalyticsHeaderDelegate_Handler")]
		public virtual unsafe void AddHeaderDelegate (global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate headerDelegate)
		{
			const string __id = "addHeaderDelegate.(Lcom/elnonix/analytics/Analytics$AnalyticsHeaderDelegate;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed implementation of the interface is itself a Java object, so passing
				// its handle works both for managed and for Java delegates.
				__args [0] = new JniArgumentValue ((headerDelegate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) headerDelegate).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (headerDelegate);
			}
		}

#pragma warning disable 0169
		static Delegate GetEditAssociatedIdentifiersHandler ()
		{
			if (cb_editAssociatedIdentifiers == null)
				cb_editAssociatedIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditAssociatedIdentifiers);
			return cb_editAssociatedIdentifiers;
		}

		/// <summary>
		/// Returns the managed Editor to Java as a new local reference.
		/// </summary>
		static IntPtr n_EditAssociatedIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EditAssociatedIdentifiers ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='editAssociatedIdentifiers' and count(parameter)=0]"
		[Register ("editAssociatedIdentifiers", "()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetEditAssociatedIdentifiersHandler")]
		public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor EditAssociatedIdentifiers ()
		{
			const string __id = "editAssociatedIdentifiers.()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
			// Java returns the Editor as a local reference, which the managed Editor wrapper
			// adopts with TransferLocalRef.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='registerSDKExtension' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("registerSDKExtension", "(Ljava/lang/String;Ljava/lang/String;)V", "GetRegisterSDKExtension_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void RegisterSDKExtension (string @extension, string version)
		{
			// Both strings are converted before the try and released together in the finally, so
			// neither Java copy outlives the call even when the Java method throws.
			const string __id = "registerSDKExtension.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_extension = JNIEnv.NewString (@extension);
			IntPtr native_version = JNIEnv.NewString (version);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_extension);
				__args [1] = new JniArgumentValue (native_version);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_extension);
				JNIEnv.DeleteLocalRef (native_version);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for registerSDKExtension; its delegate takes both string pointers after the
		/// environment and instance pointers.
		/// </summary>
		static Delegate GetRegisterSDKExtension_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_registerSDKExtension_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_registerSDKExtension_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterSDKExtension_Ljava_lang_String_Ljava_lang_String_);
			return cb_registerSDKExtension_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The extension name and version are copied out of the borrowed Java strings before the
		/// managed method runs; a null Java string gives null.
		/// </summary>
		static void n_RegisterSDKExtension_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extension, IntPtr native_version)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string extension = JNIEnv.GetString (native_extension, JniHandleOwnership.DoNotTransfer);
			string version = JNIEnv.GetString (native_version, JniHandleOwnership.DoNotTransfer);
			__this.RegisterSDKExtension (extension, version);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='removeAnalyticsListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.analytics.AnalyticsListener']]"
		[Register ("removeAnalyticsListener", "(Lcom/elnonix/analytics/AnalyticsListener;)V", "GetRemoveAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_Handler")]
		public virtual unsafe void RemoveAnalyticsListener (global::ElnoNix.Analytics.IAnalyticsListener analyticsListener)
		{
			// Also invoked by the remove accessors of the three analytics-listener events once
			// their shared implementor is empty.
			const string __id = "removeAnalyticsListener.(Lcom/elnonix/analytics/AnalyticsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((analyticsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analyticsListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (analyticsListener);
			}
		}

#pragma warning disable 0169
		static Delegate GetRemoveAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_Handler ()
		{
			if (cb_removeAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ == null)
				cb_removeAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_);
			return cb_removeAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_;
		}

		/// <summary>
		/// Java's listener is wrapped without ownership, so the Java caller keeps its reference
		/// after the managed RemoveAnalyticsListener returns.
		/// </summary>
		static void n_RemoveAnalyticsListener_Lcom_elnonix_analytics_AnalyticsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_analyticsListener)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Analytics.IAnalyticsListener analyticsListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.IAnalyticsListener> (native_analyticsListener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAnalyticsListener (analyticsListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='trackScreen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackScreen", "(Ljava/lang/String;)V", "GetTrackScreen_Ljava_lang_String_Handler")]
		public virtual unsafe void TrackScreen (string screen)
		{
			const string __id = "trackScreen.(Ljava/lang/String;)V";
			// The screen name becomes a temporary Java string; a null screen is sent as a null
			// reference.
			IntPtr native_screen = JNIEnv.NewString (screen);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_screen);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screen);
			}
		}

#pragma warning disable 0169
		static Delegate GetTrackScreen_Ljava_lang_String_Handler ()
		{
			if (cb_trackScreen_Ljava_lang_String_ == null)
				cb_trackScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TrackScreen_Ljava_lang_String_);
			return cb_trackScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the screen name out of the borrowed Java string and calls the virtual
		/// TrackScreen, so an override receives Java's call.
		/// </summary>
		static void n_TrackScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screen)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string screen = JNIEnv.GetString (native_screen, JniHandleOwnership.DoNotTransfer);
			__this.TrackScreen (screen);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetUploadEventsHandler ()
		{
			if (cb_uploadEvents == null)
				cb_uploadEvents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UploadEvents);
			return cb_uploadEvents;
		}

		/// <summary>
		/// Java's uploadEvents call on a managed subclass ends up here and is forwarded to the
		/// virtual UploadEvents.
		/// </summary>
		static void n_UploadEvents (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AnalyticsClass __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadEvents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Analytics']/method[@name='uploadEvents' and count(parameter)=0]"
		[Register ("uploadEvents", "()V", "GetUploadEventsHandler")]
		public virtual unsafe void UploadEvents ()
		{
			const string __id = "uploadEvents.()V";
			// uploadEvents takes no arguments, so the argument buffer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		public event global::System.EventHandler<global::ElnoNix.Analytics.CustomEventAddedEventArgs> CustomEventAdded {
			add {
				// Reuses the implementor held in weak_implementor_AddAnalyticsListener while it is
				// alive. Otherwise the helper builds one through
				// __CreateIAnalyticsListenerImplementor and registers it with
				// AddAnalyticsListener, then attaches the handler to OnCustomEventAddedHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						__CreateIAnalyticsListenerImplementor,
						AddAnalyticsListener,
						__h => __h.OnCustomEventAddedHandler += value);
			}
			remove {
				// Detaches the handler; once IAnalyticsListenerImplementor.__IsEmpty reports the
				// shared implementor empty, it is unregistered through RemoveAnalyticsListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						global::ElnoNix.Analytics.IAnalyticsListenerImplementor.__IsEmpty,
						__v => RemoveAnalyticsListener (__v),
						__h => __h.OnCustomEventAddedHandler -= value);
			}
		}

		public event global::System.EventHandler<global::ElnoNix.Analytics.RegionEventAddedEventArgs> RegionEventAdded {
			add {
				// Uses the same weak reference and implementor as CustomEventAdded and
				// ScreenTracked, so all three events share one registered listener object while it
				// is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						__CreateIAnalyticsListenerImplementor,
						AddAnalyticsListener,
						__h => __h.OnRegionEventAddedHandler += value);
			}
			remove {
				// Removing a region handler can unregister the shared implementor only when
				// __IsEmpty finds no handler left on it.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						global::ElnoNix.Analytics.IAnalyticsListenerImplementor.__IsEmpty,
						__v => RemoveAnalyticsListener (__v),
						__h => __h.OnRegionEventAddedHandler -= value);
			}
		}

		public event global::System.EventHandler<global::ElnoNix.Analytics.ScreenTrackedEventArgs> ScreenTracked {
			add {
				// ScreenTracked handlers go into the OnScreenTrackedHandler slot of the same
				// shared implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						__CreateIAnalyticsListenerImplementor,
						AddAnalyticsListener,
						__h => __h.OnScreenTrackedHandler += value);
			}
			remove {
				// Same removal rule as the other two analytics-listener events: unregistration
				// waits until the implementor is empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Analytics.IAnalyticsListener, global::ElnoNix.Analytics.IAnalyticsListenerImplementor> (
						ref weak_implementor_AddAnalyticsListener,
						global::ElnoNix.Analytics.IAnalyticsListenerImplementor.__IsEmpty,
						__v => RemoveAnalyticsListener (__v),
						__h => __h.OnScreenTrackedHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to the three add accessors; it runs only when no live implementor is held
		/// in the weak reference.
		/// </summary>
		private global::ElnoNix.Analytics.IAnalyticsListenerImplementor __CreateIAnalyticsListenerImplementor ()
		{
			return new global::ElnoNix.Analytics.IAnalyticsListenerImplementor (this);
		}
		/// <summary>
		/// Held weakly so that this object alone does not keep the implementor alive. Once it is
		/// collected, the next subscription builds and registers a new one.
		/// </summary>
		System.WeakReference weak_implementor_AddAnalyticsListener;

		public event global::System.EventHandler<global::ElnoNix.Analytics.AnalyticsClass.EventEventArgs> Event {
			add {
				// Handlers are stored in the Handler delegate of one IEventListenerImplementor,
				// which AddEventListener registers with Java and which raises the event with this
				// instance as sender.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Analytics.AnalyticsClass.IEventListener, global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor> (
						ref weak_implementor_AddEventListener,
						__CreateIEventListenerImplementor,
						AddEventListener,
						__h => __h.Handler += value);
			}
			remove {
				// The unregister step always throws NotSupportedException. Earlier removals only
				// detach a delegate, but removing the last handler leaves the implementor empty
				// and ends in that exception.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Analytics.AnalyticsClass.IEventListener, global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor> (
						ref weak_implementor_AddEventListener,
						global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor.__IsEmpty,
						__v => { throw new global::System.NotSupportedException ("Cannot unregister from ElnoNix.Analytics.AnalyticsClass.IEventListener.AddEventListener"); },
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the Java-visible implementor for the Event event and stores this instance as the
		/// sender of every EventEventArgs it raises.
		/// </summary>
		private global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor __CreateIEventListenerImplementor ()
		{
			return new global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor (this);
		}
		/// <summary>
		/// Kept apart from the analytics-listener weak reference because the two events use
		/// different Java interfaces and different implementors.
		/// </summary>
		System.WeakReference weak_implementor_AddEventListener;
	}
}
