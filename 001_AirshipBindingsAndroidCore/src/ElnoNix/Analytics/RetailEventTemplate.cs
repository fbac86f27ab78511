/*
 * Wraps a Java retail event template class so managed code can use it: seven string constants for
 * event names, static factory methods that return templates, chainable setters, and CreateEvent,
 * which returns a CustomEvent. Every managed-to-Java call goes through the single static _members
 * table, using a key made of the Java method name and its JNI signature. String arguments become
 * JNI local references that are deleted in a finally block, and each returned Java reference is
 * handed to a managed wrapper that takes ownership of it. For each virtual method, a static n_
 * callback lets a call made on the Java side reach a managed override. The delegate for that
 * callback is built lazily by the connector method named in the method's Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='RetailEventTemplate']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/RetailEventTemplate", DoNotGenerateAcw=true)]
	public class RetailEventTemplate : global::Java.Lang.Object {

		/// <summary>
		/// Each constant is a C# const, so its text is copied into calling assemblies when they
		/// compile; changing a value here does not change callers until they are rebuilt. The
		/// Register name ties each constant to the Java static field of that name.
		/// </summary>
		[Register ("ADDED_TO_CART_EVENT")]
		public const string AddedToCartEvent = "added_to_cart";

		[Register ("BROWSED_PRODUCT_EVENT")]
		public const string BrowsedProductEvent = "browsed";

		[Register ("PURCHASED_EVENT")]
		public const string PurchasedEvent = "purchased";

		/// <summary>
		/// The Java field name here is RETAIL_EVENT_TEMPLATE while the managed name is
		/// TemplateName, so a search by the Java name will not find this member.
		/// </summary>
		[Register ("RETAIL_EVENT_TEMPLATE")]
		public const string TemplateName = "retail";

		[Register ("SHARED_PRODUCT_EVENT")]
		public const string SharedProductEvent = "shared_product";

		[Register ("STARRED_PRODUCT_EVENT")]
		public const string StarredProductEvent = "starred_product";

		[Register ("WISHLIST_EVENT")]
		public const string WishlistEvent = "wishlist";

		/// <summary>
		/// Returns the JNI class handle held by _members; the new modifier hides the base class's
		/// class_ref, so code in this type gets this Java class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the member table for this class; the instance calls below that use
		/// _members rely on it describing com/elnonix/analytics/RetailEventTemplate.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this binding declares; the runtime compares it with the class of
		/// an instance to tell a plain instance from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type registered with _members, namely
		/// RetailEventTemplate itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer decides whether the new
		/// wrapper owns the handle (for example TransferLocalRef) or only borrows it
		/// (DoNotTransfer).
		/// </summary>
		protected RetailEventTemplate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Caches the callback delegate so JNINativeWrapper.CreateDelegate runs only while the
		/// field is still null, not on every registration lookup.
		/// </summary>
		static Delegate? cb_createEvent;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named as the third argument of CreateEvent's Register attribute;
		/// the runtime calls it by that name when a managed subclass overrides CreateEvent and Java
		/// needs a native entry point.
		/// </summary>
		static Delegate GetCreateEventHandler ()
		{
			if (cb_createEvent is null)
				cb_createEvent = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEvent);
			return cb_createEvent;
		}

		/// <summary>
		/// Entry point for a Java call to createEvent on an object with a managed peer. It finds
		/// that peer without taking ownership of the Java this reference, calls the virtual
		/// CreateEvent so any override runs, and returns a new local reference to the result for
		/// Java to use.
		/// </summary>
		static IntPtr n_CreateEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateEvent ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java createEvent with virtual dispatch on this, passing no arguments (null instead
		/// of an argument array). The returned local reference is handed to the wrapper with
		/// TransferLocalRef, so the caller does not delete it, and a null Java result comes back as
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("createEvent", "()Lcom/elnonix/analytics/CustomEvent;", "GetCreateEventHandler")]
		public virtual unsafe global::ElnoNix.Analytics.CustomEvent? CreateEvent ()
		{
			// The key is the method name, a dot, and the JNI signature; it must match the Java
			// method exactly, or the lookup in _members fails at call time.
			const string __id = "createEvent.()Lcom/elnonix/analytics/CustomEvent;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static factory: the empty connector string in Register means no callback exists, because
		/// a static Java method cannot be overridden from managed code. The result comes from Java
		/// and is wrapped with TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.Register ("newAddedToCartTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewAddedToCartTemplate ()
		{
			const string __id = "newAddedToCartTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same static, no-argument pattern as NewAddedToCartTemplate, keyed by newBrowsedTemplate.
		/// </summary>
		[global::Android.Runtime.Register ("newBrowsedTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewBrowsedTemplate ()
		{
			const string __id = "newBrowsedTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same static, no-argument pattern, keyed by newPurchasedTemplate.
		/// </summary>
		[global::Android.Runtime.Register ("newPurchasedTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewPurchasedTemplate ()
		{
			const string __id = "newPurchasedTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// No-argument overload; the two-string overload below shares the Java name but has a
		/// different JNI signature, so each resolves to its own Java method.
		/// </summary>
		[global::Android.Runtime.Register ("newSharedProductTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewSharedProductTemplate ()
		{
			const string __id = "newSharedProductTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Both strings are converted to Java local references before the try block, and the
		/// finally block deletes both whether the call returns or throws. A null argument is sent
		/// to Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("newSharedProductTemplate", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewSharedProductTemplate (string? source, string? medium)
		{
			IntPtr native_source = global::Android.Runtime.JNIEnv.NewString (source);
			IntPtr native_medium = global::Android.Runtime.JNIEnv.NewString (medium);
			const string __id = "newSharedProductTemplate.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				// The two slots are filled in the order of the Java signature, source then medium;
				// both are Strings, so swapping them would still compile and run but would pass
				// the values into the wrong Java parameters.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_medium);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_medium);
			}
		}

		/// <summary>
		/// Same static, no-argument pattern, keyed by newStarredProductTemplate.
		/// </summary>
		[global::Android.Runtime.Register ("newStarredProductTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewStarredProductTemplate ()
		{
			const string __id = "newStarredProductTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The managed and Java names both read Wishlish, and the key below must keep that spelling
		/// so the lookup finds the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("newWishlishTemplate", "()Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewWishlishTemplate ()
		{
			const string __id = "newWishlishTemplate.()Lcom/elnonix/analytics/RetailEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Two-string overload: name goes in slot 0 and id in slot 1, matching the Java signature;
		/// both local references are released in the finally block.
		/// </summary>
		[global::Android.Runtime.Register ("newWishlishTemplate", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.RetailEventTemplate? NewWishlishTemplate (string? name, string? id)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			const string __id = "newWishlishTemplate.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached delegate for the setBrand callback, created on first request by the connector
		/// below.
		/// </summary>
		static Delegate? cb_setBrand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBrand_Ljava_lang_String_Handler ()
		{
			if (cb_setBrand_Ljava_lang_String_ is null)
				cb_setBrand_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetBrand_Ljava_lang_String_);
			return cb_setBrand_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setBrand: the Java string argument is read into a managed
		/// string with DoNotTransfer, because the reference belongs to the Java caller. The
		/// template returned by the managed SetBrand goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_brand)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? brand = global::Android.Runtime.JNIEnv.GetString (native_brand, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetBrand (brand));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sets the brand on the Java object and returns the template that Java returns, so calls
		/// can be chained, for example NewPurchasedTemplate()?.SetBrand("b")?.SetValue(3). The
		/// local reference for brand is released in finally even if the Java call throws.
		/// </summary>
		[global::Android.Runtime.Register ("setBrand", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetBrand_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetBrand (string? brand)
		{
			IntPtr native_brand = global::Android.Runtime.JNIEnv.NewString (brand);
			const string __id = "setBrand.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_brand);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_brand);
			}
		}

		/// <summary>
		/// Cached delegate for the setCategory callback; it follows the same lazy pattern as the
		/// brand callback.
		/// </summary>
		static Delegate? cb_setCategory_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCategory_Ljava_lang_String_Handler ()
		{
			if (cb_setCategory_Ljava_lang_String_ is null)
				cb_setCategory_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCategory_Ljava_lang_String_);
			return cb_setCategory_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string argument into a managed string without taking ownership, then
		/// forwards it to the virtual SetCategory.
		/// </summary>
		static IntPtr n_SetCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? category = global::Android.Runtime.JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetCategory (category));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as SetBrand: create a string local reference, make a virtual Java call with
		/// one argument, wrap the result, and delete the reference.
		/// </summary>
		[global::Android.Runtime.Register ("setCategory", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetCategory_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetCategory (string? category)
		{
			IntPtr native_category = global::Android.Runtime.JNIEnv.NewString (category);
			const string __id = "setCategory.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_category);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_category);
			}
		}

		/// <summary>
		/// Cached delegate for the setDescription callback.
		/// </summary>
		static Delegate? cb_setDescription_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ is null)
				cb_setDescription_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the description from Java without taking ownership, then calls the managed
		/// override.
		/// </summary>
		static IntPtr n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? description = global::Android.Runtime.JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetDescription (description));
		}
#pragma warning restore 0169

		/// <summary>
		/// One-argument string setter; the description reference is always deleted in finally.
		/// </summary>
		[global::Android.Runtime.Register ("setDescription", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetDescription_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetDescription (string? description)
		{
			IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			const string __id = "setDescription.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
			}
		}

		/// <summary>
		/// Cached delegate for the setId callback.
		/// </summary>
		static Delegate? cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetId_Ljava_lang_String_Handler ()
		{
			if (cb_setId_Ljava_lang_String_ is null)
				cb_setId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetId_Ljava_lang_String_);
			return cb_setId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java id argument to a managed string and calls the virtual SetId.
		/// </summary>
		static IntPtr n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = global::Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetId (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// One-argument string setter for the id; it follows the same marshalling and cleanup steps
		/// as SetBrand.
		/// </summary>
		[global::Android.Runtime.Register ("setId", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetId_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetId (string? id)
		{
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			const string __id = "setId.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached delegate for the setNewItem callback, whose Java signature takes a boolean (Z).
		/// </summary>
		static Delegate? cb_setNewItem_Z;
#pragma warning disable 0169
		static Delegate GetSetNewItem_ZHandler ()
		{
			if (cb_setNewItem_Z is null)
				cb_setNewItem_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetNewItem_Z);
			return cb_setNewItem_Z;
		}

		/// <summary>
		/// The boolean arrives already converted by the marshalling delegate, so no reference
		/// lookup is needed for the argument.
		/// </summary>
		static IntPtr n_SetNewItem_Z (IntPtr jnienv, IntPtr native__this, bool newItem)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetNewItem (newItem));
		}
#pragma warning restore 0169

		/// <summary>
		/// A bool is passed by value in the JNI argument slot, so no local reference is created and
		/// no try/finally cleanup is needed.
		/// </summary>
		[global::Android.Runtime.Register ("setNewItem", "(Z)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetNewItem_ZHandler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetNewItem (bool newItem)
		{
			const string __id = "setNewItem.(Z)Lcom/elnonix/analytics/RetailEventTemplate;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newItem);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the setTransactionId callback.
		/// </summary>
		static Delegate? cb_setTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTransactionId_Ljava_lang_String_Handler ()
		{
			if (cb_setTransactionId_Ljava_lang_String_ is null)
				cb_setTransactionId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTransactionId_Ljava_lang_String_);
			return cb_setTransactionId_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the transaction id string from Java with DoNotTransfer, then calls the managed
		/// SetTransactionId.
		/// </summary>
		static IntPtr n_SetTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionId)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? transactionId = global::Android.Runtime.JNIEnv.GetString (native_transactionId, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTransactionId (transactionId));
		}
#pragma warning restore 0169

		/// <summary>
		/// One-argument string setter; the local reference for transactionId is released in
		/// finally.
		/// </summary>
		[global::Android.Runtime.Register ("setTransactionId", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetTransactionId_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetTransactionId (string? transactionId)
		{
			IntPtr native_transactionId = global::Android.Runtime.JNIEnv.NewString (transactionId);
			const string __id = "setTransactionId.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_transactionId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transactionId);
			}
		}

		/// <summary>
		/// setValue has four Java overloads (D, I, String, BigDecimal), and each has its own cached
		/// delegate, connector and key. This one is for double.
		/// </summary>
		static Delegate? cb_setValue_D;
#pragma warning disable 0169
		static Delegate GetSetValue_DHandler ()
		{
			if (cb_setValue_D is null)
				cb_setValue_D = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetValue_D);
			return cb_setValue_D;
		}

		/// <summary>
		/// Java passes the double directly, and the call lands on the managed SetValue(double)
		/// overload.
		/// </summary>
		static IntPtr n_SetValue_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload resolution happens in C# at compile time: SetValue(2.5) binds here and calls
		/// setValue(D), while SetValue(2) binds to the int overload and calls setValue(I).
		/// </summary>
		[global::Android.Runtime.Register ("setValue", "(D)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetValue_DHandler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetValue (double value)
		{
			const string __id = "setValue.(D)Lcom/elnonix/analytics/RetailEventTemplate;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the int overload of setValue.
		/// </summary>
		static Delegate? cb_setValue_I;
#pragma warning disable 0169
		static Delegate GetSetValue_IHandler ()
		{
			if (cb_setValue_I is null)
				cb_setValue_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetValue_I);
			return cb_setValue_I;
		}

		/// <summary>
		/// The int argument is passed straight through to the managed SetValue(int).
		/// </summary>
		static IntPtr n_SetValue_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive argument, so like the double overload it uses no local reference and no
		/// finally cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("setValue", "(I)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetValue_IHandler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetValue (int value)
		{
			const string __id = "setValue.(I)Lcom/elnonix/analytics/RetailEventTemplate;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the String overload of setValue.
		/// </summary>
		static Delegate? cb_setValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_lang_String_Handler ()
		{
			if (cb_setValue_Ljava_lang_String_ is null)
				cb_setValue_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetValue_Ljava_lang_String_);
			return cb_setValue_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string, so the call resolves to SetValue(string?)
		/// and not to the BigDecimal overload.
		/// </summary>
		static IntPtr n_SetValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169

		/// <summary>
		/// A string value is passed to Java as a String and is kept separate from the numeric
		/// overloads. A null argument still binds to the String signature because of the declared
		/// type.
		/// </summary>
		[global::Android.Runtime.Register ("setValue", "(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetValue_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetValue (string? value)
		{
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			const string __id = "setValue.(Ljava/lang/String;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the BigDecimal overload of setValue.
		/// </summary>
		static Delegate? cb_setValue_Ljava_math_BigDecimal_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_math_BigDecimal_Handler ()
		{
			if (cb_setValue_Ljava_math_BigDecimal_ is null)
				cb_setValue_Ljava_math_BigDecimal_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetValue_Ljava_math_BigDecimal_);
			return cb_setValue_Ljava_math_BigDecimal_;
		}

		/// <summary>
		/// Wraps the incoming BigDecimal reference without taking ownership; Java keeps the
		/// reference it passed.
		/// </summary>
		static IntPtr n_SetValue_Ljava_math_BigDecimal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::ElnoNix.Analytics.RetailEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Math.BigDecimal? value = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal> (native_value, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169

		/// <summary>
		/// The BigDecimal argument is already a Java object, so its existing handle is passed and
		/// no new reference has to be deleted afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("setValue", "(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/RetailEventTemplate;", "GetSetValue_Ljava_math_BigDecimal_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.RetailEventTemplate? SetValue (global::Java.Math.BigDecimal? value)
		{
			const string __id = "setValue.(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/RetailEventTemplate;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's own handle is used as it is.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.RetailEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper reachable until the Java call has returned; if the
				// wrapper were collected earlier, its handle could be released while Java is still
				// using it.
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Static table shared by every member above, holding the JNI class and the cached method
		/// IDs for com/elnonix/analytics/RetailEventTemplate. Its initializer runs before any
		/// static member is first used, so class_ref and the factories can rely on it even though
		/// it is declared last.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/analytics/RetailEventTemplate", typeof (RetailEventTemplate));
	}
}
