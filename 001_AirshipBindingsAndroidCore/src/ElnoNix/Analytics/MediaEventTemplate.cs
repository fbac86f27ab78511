/*
 * Exposes a Java media-event builder class to C# through JNI. The static factories call Java
 * static methods to get a template for browsed, consumed, shared or starred content. Each Set
 * method forwards one field to the Java instance and returns the template Java hands back, so
 * calls can be chained. CreateEvent then asks Java to build the finished CustomEvent. Every call
 * goes through the shared _members table, which looks up a Java method by an id made of its name
 * and JNI signature, so each id string must match the Java declaration exactly. Each virtual
 * setter also has a cached delegate and an n_ callback, so Java calls on an instance of a managed
 * subclass reach the C# override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/MediaEventTemplate", DoNotGenerateAcw=true)]
	public class MediaEventTemplate : global::Java.Lang.Object {
		/// <summary>
		/// Const values are inlined into callers at compile time, so reading these never touches
		/// Java. The Register name records which Java static field each constant mirrors, and
		/// nothing checks at runtime that the two still agree.
		/// </summary>
		[Register ("BROWSED_CONTENT_EVENT")]
		public const string BrowsedContentEvent = "browsed_content";

		[Register ("CONSUMED_CONTENT_EVENT")]
		public const string ConsumedContentEvent = "consumed_content";

		/// <summary>
		/// TemplateName mirrors the Java MEDIA_EVENT_TEMPLATE field under a different C# name, so
		/// search for it by the Register name rather than by the member name.
		/// </summary>
		[Register ("MEDIA_EVENT_TEMPLATE")]
		public const string TemplateName = "media";

		[Register ("SHARED_CONTENT_EVENT")]
		public const string SharedContentEvent = "shared_content";

		[Register ("STARRED_CONTENT_EVENT")]
		public const string StarredContentEvent = "starred_content";

		/// <summary>
		/// _members binds this type to the Java class by its JNI name. Method ids are looked up
		/// through it from the id strings passed to each invoke, so a wrong id only fails when that
		/// particular method is first called, not when the type loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/MediaEventTemplate", typeof (MediaEventTemplate));

		/// <summary>
		/// class_ref exposes the raw JNI class handle for code in this assembly that needs the Java
		/// class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared table lets the Java.Lang.Object base invoke methods on this
		/// instance through this class's member lookups instead of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base machinery where this binding's own Java
		/// class sits. For instances of managed subclasses, it uses them to choose a non-virtual
		/// call, so that a base call from an override does not loop back into that override.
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
		/// The runtime uses this constructor to wrap a Java object that already exists, such as a
		/// factory result. transfer says whether the new wrapper takes over the given reference or
		/// only borrows it.
		/// </summary>
		protected MediaEventTemplate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Constructs a new browsed content event.</summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newBrowsedTemplate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newBrowsedTemplate", "()Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewBrowsedTemplate ()
		{
			// The id is the Java method name, a dot, then the JNI signature. Here the signature
			// has no parameters and returns a MediaEventTemplate, so InvokeObjectMethod is passed
			// null for its arguments.
			const string __id = "newBrowsedTemplate.()Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef makes the returned wrapper own the local reference Java
				// produced, so it is released with the wrapper rather than leaked. A zero handle
				// from Java comes back as null, not as an empty wrapper.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>Constructs a new consumed content event.</summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newConsumedTemplate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newConsumedTemplate", "()Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewConsumedTemplate ()
		{
			// Same path as NewBrowsedTemplate, differing only in the Java method name. This is the
			// overload that sends no value.
			const string __id = "newConsumedTemplate.()Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>Constructs a new consumed content event.</summary>
		/// <param name="value">The event value.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newConsumedTemplate' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("newConsumedTemplate", "(D)Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewConsumedTemplate (double value)
		{
			// The (D) signature selects the Java double overload. In C#, NewConsumedTemplate(2.5)
			// binds here, while NewConsumedTemplate(2) binds to the int overload below because the
			// literal is an int.
			const string __id = "newConsumedTemplate.(D)Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				// The single argument lives in a stack buffer that is valid only for this call. A
				// primitive is passed by value, so nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>Constructs a new consumed content event.</summary>
		/// <param name="value">The event value.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newConsumedTemplate' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("newConsumedTemplate", "(I)Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewConsumedTemplate (int value)
		{
			// (I) maps the 32-bit C# int straight to a Java int, which selects the int overload of
			// the Java method.
			const string __id = "newConsumedTemplate.(I)Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>Constructs a new consumed content event.</summary>
		/// <param name="value">The event value as a string.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newConsumedTemplate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newConsumedTemplate", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewConsumedTemplate (string value)
		{
			// Overload taking the value as text. The id must name java/lang/String exactly, or the
			// lookup finds no method.
			const string __id = "newConsumedTemplate.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			// The C# string is copied into a new Java string held as a local reference before the
			// try. The finally block deletes that copy whether the Java call returns or throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference keeps repeated calls from filling the JNI local
				// reference table, which has a limited size.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>Constructs a new consumed content event.</summary>
		/// <param name="value">The event value.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newConsumedTemplate' and count(parameter)=1 and parameter[1][@type='java.math.BigDecimal']]"
		[global::Android.Runtime.Register ("newConsumedTemplate", "(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewConsumedTemplate (global::Java.Math.BigDecimal value)
		{
			// BigDecimal is already a Java object, so its existing handle is passed. Nothing is
			// created here, and nothing needs deleting afterwards.
			const string __id = "newConsumedTemplate.(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent to Java as a null reference. Otherwise the cast to
				// Java.Lang.Object reads the handle of the managed wrapper.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the wrapper reachable until the Java call has returned. Without
				// it, the collector could finalize the wrapper and release its handle while Java
				// is still using that handle.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>Constructs a new shared content event.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newSharedTemplate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newSharedTemplate", "()Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewSharedTemplate ()
		{
			// This is the no-argument Java overload; the overload below adds a source and a
			// medium.
			const string __id = "newSharedTemplate.()Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>Constructs a new shared content event with a source and a medium.
		/// </summary>
		/// <param name="source">The source of the share action.</param>
		/// <param name="medium">The medium of the share.</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newSharedTemplate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newSharedTemplate", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewSharedTemplate (string source, string medium)
		{
			const string __id = "newSharedTemplate.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			// Both strings become Java local references before the try, and the finally block
			// deletes both once the call is over.
			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_medium = JNIEnv.NewString (medium);
			try {
				// Argument order in the buffer must follow the Java signature: source at index 0,
				// then medium at index 1. Swapping them would still compile and match the
				// signature, but Java would receive the values in each other's places.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_medium);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
				JNIEnv.DeleteLocalRef (native_medium);
			}
		}

		/// <summary>Construct a new starred content event.</summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='newStarredTemplate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newStarredTemplate", "()Lcom/elnonix/analytics/MediaEventTemplate;", "")]
		public unsafe static global::ElnoNix.Analytics.MediaEventTemplate NewStarredTemplate ()
		{
			// The starred factory follows the same static-call path as the other parameterless
			// factories, differing only in the Java method name.
			const string __id = "newStarredTemplate.()Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Caches the delegate that Java uses to call back into CreateEvent, so it is built at most
		/// once per field value rather than on every registration.
		/// </summary>
		static Delegate cb_createEvent;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third Register argument on CreateEvent and
		/// uses the delegate when it registers native methods for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_CreateEvent with exception handling for the JNI
		/// boundary.
		/// </summary>
		static Delegate GetCreateEventHandler ()
		{
			if (cb_createEvent == null)
				cb_createEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEvent);
			return cb_createEvent;
		}

		/// <summary>
		/// Java calls this when createEvent runs on an instance backed by a managed subclass. It
		/// looks up the managed peer with DoNotTransfer because the this reference is only
		/// borrowed. It then calls the virtual CreateEvent, so any override runs, and returns the
		/// result as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_CreateEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateEvent ());
		}
#pragma warning restore 0169

		/// <summary>Creates a new custom event based on the current data set.</summary>
		/// <returns>The media event.</returns>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='createEvent' and count(parameter)=0]"
[Register ("createEvent", "()Lcom/elnonix/analytics/CustomEvent;", "GetCreateEventHandler")]
		public virtual unsafe global::ElnoNix.Analytics.CustomEvent CreateEvent ()
		{
			// For an object whose type is exactly MediaEventTemplate, InvokeVirtualObjectMethod
			// makes an ordinary virtual Java call. For a managed subclass, it uses the threshold
			// members to call this class's Java implementation directly.
			const string __id = "createEvent.()Lcom/elnonix/analytics/CustomEvent;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java result is wrapped as a CustomEvent, and a null result from Java becomes
				// null here.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Cached callback delegate for setAuthor, filled lazily by the handler method below on its
		/// first request.
		/// </summary>
		static Delegate cb_setAuthor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAuthor_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthor_Ljava_lang_String_ == null)
				cb_setAuthor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAuthor_Ljava_lang_String_);
			return cb_setAuthor_Ljava_lang_String_;
		}

		/// <summary>
		/// native_author is borrowed from the Java caller, so it is read with DoNotTransfer and is
		/// not deleted here; Java still owns it.
		/// </summary>
		static IntPtr n_SetAuthor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_author)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string author = JNIEnv.GetString (native_author, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to whatever SetAuthor returned, or
			// zero when it returned null.
			return JNIEnv.ToLocalJniHandle (__this.SetAuthor (author));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setAuthor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAuthor", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetAuthor_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetAuthor (string author)
		{
			// Forwards author to the Java setter and returns the template Java gives back, which
			// is what allows chains such as NewBrowsedTemplate().SetAuthor(a).SetCategory(c).
			const string __id = "setAuthor.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_author = JNIEnv.NewString (author);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_author);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// If the returned handle belongs to a Java object that already has a managed
				// wrapper, GetObject returns that wrapper instead of creating another one.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_author);
			}
		}
		/// <summary>
		/// Cached callback delegate for setCategory, created the same way as the setAuthor one.
		/// </summary>
		static Delegate cb_setCategory_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCategory_Ljava_lang_String_Handler ()
		{
			if (cb_setCategory_Ljava_lang_String_ == null)
				cb_setCategory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCategory_Ljava_lang_String_);
			return cb_setCategory_Ljava_lang_String_;
		}

		/// <summary>
		/// Same callback shape as the setAuthor one: borrow this and the string, call the virtual
		/// setter, and hand Java a fresh local reference to the result.
		/// </summary>
		static IntPtr n_SetCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCategory (category));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCategory", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetCategory_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetCategory (string category)
		{
			// Copy the string into Java, make the call, then delete the copy in finally, as in
			// SetAuthor.
			const string __id = "setCategory.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_category = JNIEnv.NewString (category);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_category);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_category);
			}
		}
		/// <summary>
		/// Cached callback delegate for setDescription.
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
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDescription (description));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setDescription' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDescription", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetDescription_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetDescription (string description)
		{
			// The description is passed through unchanged; this wrapper neither trims nor checks
			// it.
			const string __id = "setDescription.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_description);
			}
		}
		/// <summary>
		/// Cached callback delegate for setFeature, whose JNI signature takes a Java boolean.
		/// </summary>
		static Delegate cb_setFeature_Z;
#pragma warning disable 0169
		static Delegate GetSetFeature_ZHandler ()
		{
			if (cb_setFeature_Z == null)
				cb_setFeature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetFeature_Z);
			return cb_setFeature_Z;
		}

		/// <summary>
		/// feature arrives as a plain bool, so unlike the string callbacks there is no reference to
		/// read or release.
		/// </summary>
		static IntPtr n_SetFeature_Z (IntPtr jnienv, IntPtr native__this, bool feature)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFeature (feature));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setFeature' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFeature", "(Z)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetFeature_ZHandler")]
		public virtual unsafe MediaEventTemplate SetFeature (bool feature)
		{
			// A bool is passed by value in the argument buffer, so this setter allocates no Java
			// string and its finally block has nothing to delete.
			const string __id = "setFeature.(Z)Lcom/elnonix/analytics/MediaEventTemplate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (feature);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		/// <summary>
		/// Cached callback delegate for setId.
		/// </summary>
		static Delegate cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ == null)
				cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrows both the this reference and the id string from Java with DoNotTransfer before
		/// calling the virtual SetId.
		/// </summary>
		static IntPtr n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetId (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setId", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetId_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetId (string id)
		{
			// The id string is copied into Java for the call and deleted in finally, following the
			// other string setters.
			const string __id = "setId.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}
		/// <summary>
		/// Cached callback delegate for setPublishedDate.
		/// </summary>
		static Delegate cb_setPublishedDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPublishedDate_Ljava_lang_String_Handler ()
		{
			if (cb_setPublishedDate_Ljava_lang_String_ == null)
				cb_setPublishedDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPublishedDate_Ljava_lang_String_);
			return cb_setPublishedDate_Ljava_lang_String_;
		}

		static IntPtr n_SetPublishedDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publishedDate)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string publishedDate = JNIEnv.GetString (native_publishedDate, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPublishedDate (publishedDate));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setPublishedDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPublishedDate", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetPublishedDate_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetPublishedDate (string publishedDate)
		{
			// The date is a plain string that this wrapper passes through without parsing, so
			// whatever text the caller gives reaches Java as is.
			const string __id = "setPublishedDate.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_publishedDate = JNIEnv.NewString (publishedDate);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publishedDate);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_publishedDate);
			}
		}
		/// <summary>
		/// Cached callback delegate for setType.
		/// </summary>
		static Delegate cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		/// <summary>
		/// Same borrow, call and return-a-local-reference steps as the other string callbacks.
		/// </summary>
		static IntPtr n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::ElnoNix.Analytics.MediaEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetType (type));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='MediaEventTemplate']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setType", "(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe MediaEventTemplate SetType (string type)
		{
			// Copy the type string into Java, call the setter virtually on this, then delete the
			// copy in finally.
			const string __id = "setType.(Ljava/lang/String;)Lcom/elnonix/analytics/MediaEventTemplate;";
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.MediaEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}
	}
}
