/*
 * Lets managed code use a Java identifiers class and its nested editor over JNI, and lets Java
 * call back into managed overrides of them. Calls from managed to Java look up a method by its
 * name-and-signature string in the class's shared peer-member table and invoke it. They then turn
 * the returned local reference into a managed string, dictionary or wrapper, taking ownership of
 * that reference. For calls from Java to managed, each member has a static delegate that is cached
 * on first use. The delegate comes from the Get...Handler method named in the member's Register
 * attribute. Its n_ method maps the Java receiver back to the managed wrapper, calls the virtual
 * member and turns the result back into a JNI handle. Editor methods return an Editor, so calls
 * can be chained, and EditorInvoker gives a concrete type for Java editor objects because Editor
 * is abstract.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ElnoNix.Analytics {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to an existing Java class, so no new Java wrapper
	/// class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/analytics/AssociatedIdentifiers", DoNotGenerateAcw=true)]
	public class AssociatedIdentifiers : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		/// <summary>
		/// Table of the Java class's methods, keyed by the class path, through which every instance
		/// and static call in this class is looked up and invoked.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/analytics/AssociatedIdentifiers", typeof (AssociatedIdentifiers));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Some targets don't use one or more properties.")]
		#pragma warning disable 0169
		static Delegate? cb_getAdvertisingId;
		static Delegate? cb_getIds;
		static Delegate? cb_isLimitAdTrackingEnabled;
		static Delegate? cb_toJsonValue;
		#pragma warning restore 0169

				/// <summary>
				/// JNI class handle of the bound Java class, taken from the peer-member table.
				/// </summary>
				internal static IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, lets the base object decide whether a call can bind
			// directly to this class's method or must dispatch virtually for a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the handle. There is no public constructor, so instances come from FromJson or from
		/// other Java calls.
		/// </summary>
		protected AssociatedIdentifiers (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The runtime finds this method by the name given in AdvertisingId's Register attribute.
		/// The delegate is created once and reused afterwards.
		/// </summary>
		static Delegate GetGetAdvertisingIdHandler ()
		{
			if (cb_getAdvertisingId == null)
				cb_getAdvertisingId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdvertisingId);
			return cb_getAdvertisingId;
		}

		static IntPtr n_GetAdvertisingId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns the reference to its own receiver.
			global::ElnoNix.Analytics.AssociatedIdentifiers __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new string reference made from the managed property value.
			return JNIEnv.NewString (__this.AdvertisingId);
		}

		public virtual unsafe global::System.String? AdvertisingId {
			[global::Android.Runtime.Register ("getAdvertisingId", "()Ljava/lang/String;", "GetGetAdvertisingIdHandler")] get {
				const string __id = "getAdvertisingId.()Ljava/lang/String;";
				// The null argument pointer means the Java getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the string conversion release the returned local
				// reference, so repeated reads do not pile up references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetIdsHandler ()
		{
			if (cb_getIds == null)
				cb_getIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIds);
			return cb_getIds;
		}

		static IntPtr n_GetIds (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AssociatedIdentifiers __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed dictionary into a Java Map reference that is returned to the Java
			// caller.
			return Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Ids);
		}

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? Ids {
			[global::Android.Runtime.Register ("getIds", "()Ljava/util/Map;", "GetGetIdsHandler")] get {
				const string __id = "getIds.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java Map as a string-to-string dictionary and takes over its
				// local reference.
				return Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsLimitAdTrackingEnabledHandler ()
		{
			if (cb_isLimitAdTrackingEnabled == null)
				cb_isLimitAdTrackingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLimitAdTrackingEnabled);
			return cb_isLimitAdTrackingEnabled;
		}

		/// <summary>
		/// The Java boolean arrives and returns as a plain bool, so no reference handling is
		/// needed.
		/// </summary>
		static bool n_IsLimitAdTrackingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AssociatedIdentifiers __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLimitAdTrackingEnabled;
		}

		public virtual unsafe bool IsLimitAdTrackingEnabled {
			[global::Android.Runtime.Register ("isLimitAdTrackingEnabled", "()Z", "GetIsLimitAdTrackingEnabledHandler")] get {
				const string __id = "isLimitAdTrackingEnabled.()Z";
				// A primitive boolean result needs no conversion or cleanup.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		[global::Android.Runtime.Register ("fromJson", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/analytics/AssociatedIdentifiers;", "")]
		public static unsafe global::ElnoNix.Analytics.AssociatedIdentifiers? FromJson (global::ElnoNix.Json.JsonValue? value)
		{
			// The name plus JNI signature picks exactly this static overload on the Java class.
			const string __id = "fromJson.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/analytics/AssociatedIdentifiers;";
			try {
				// One argument slot on the stack, enough for the single JsonValue parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero, so Java receives null instead of a dangling
				// handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A zero handle from Java gives a null result; otherwise the wrapper takes over
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper of value reachable until the Java call has returned,
				// so its handle is not released while Java is still using it.
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Analytics.AssociatedIdentifiers __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed JsonValue into a new local reference that goes back to Java.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}

		[global::Android.Runtime.Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			// Dispatches to the Java toJsonValue, which can be a managed override when this is a
			// subclass.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Mirrors the Java static field named in Register. As a C# const, its value is copied into
		/// callers when they are compiled, so a change on the Java side reaches them only when they
		/// are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("MAX_CHARACTER_COUNT")]
		public const int MaxCharacterCount = (int) 255;

		/// <summary>
		/// Mirrors the Java MAX_IDS field and, as a const, is copied into compiled callers in the
		/// same way.
		/// </summary>
		[global::Android.Runtime.Register ("MAX_IDS")]
		public const int MaxIds = (int) 100;

		/// <summary>
		/// Abstract binding of the nested Java editor class; its public constructor lets managed
		/// subclasses create their own Java-backed editors.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/analytics/AssociatedIdentifiers$Editor", DoNotGenerateAcw=true)]
		public abstract class Editor : global::Java.Lang.Object {
			/// <summary>
			/// A separate member table for the editor class. It hides the outer class's _members
			/// inside this nested type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/analytics/AssociatedIdentifiers$Editor", typeof (Editor));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Some targets don't use one or more properties.")]
			#pragma warning disable 0169
			static Delegate? cb_addIdentifier_Ljava_lang_String_Ljava_lang_String_;
			static Delegate? cb_apply;
			static Delegate? cb_clear;
			static Delegate? cb_removeAdvertisingId;
			static Delegate? cb_removeIdentifier_Ljava_lang_String_;
			static Delegate? cb_setAdvertisingId_Ljava_lang_String_Z;
			#pragma warning restore 0169

			/// <summary>
			/// JNI class handle of the editor class itself, not of the outer class.
			/// </summary>
			internal static IntPtr class_ref {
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
			protected override IntPtr ThresholdClass {
				// Used with ThresholdType to choose between direct and virtual dispatch for editor
				// calls.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java editor; the runtime uses it when Java hands back an editor
			/// reference.
			/// </summary>
			protected Editor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Editor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means the object was already bound to a Java instance
				// during base construction, so no second Java object is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Passing the runtime type means a managed subclass gets a Java object of its own
				// matching class, not the base editor class.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new handle before the Java constructor runs, so any callback from that
				// constructor can find this wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object created above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			static Delegate GetAddIdentifier_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_addIdentifier_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_addIdentifier_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddIdentifier_Ljava_lang_String_Ljava_lang_String_);
				return cb_addIdentifier_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point for Java calls to addIdentifier on a managed editor: it reads both
			/// strings without taking ownership, calls the override and returns its editor as a new
			/// local reference.
			/// </summary>
			static IntPtr n_AddIdentifier_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
				string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AddIdentifier (key, value));
			}

			[global::Android.Runtime.Register ("addIdentifier", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetAddIdentifier_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor? AddIdentifier (string? key, string? value)
			{
				// Each NewString makes a local reference; both are released in the finally block.
				IntPtr native_key = JNIEnv.NewString (key);
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "addIdentifier.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
				try {
					// Two slots, key then value, in the order of the Java signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					__args [1] = new JniArgumentValue (native_value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned editor is wrapped and its local reference is taken over, which
					// allows chained calls.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when the Java call throws, so the argument strings never outlive
					// the call.
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static Delegate GetApplyHandler ()
			{
				if (cb_apply == null)
					cb_apply = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Apply);
				return cb_apply;
			}

			/// <summary>
			/// Java to managed apply; it returns nothing, so no result has to be converted.
			/// </summary>
			static void n_Apply (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.Apply ();
			}

			[global::Android.Runtime.Register ("apply", "()V", "GetApplyHandler")]
			public virtual unsafe void Apply ()
			{
				const string __id = "apply.()V";
				// Invokes the Java apply with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clear);
				return cb_clear;
			}

			/// <summary>
			/// Java to managed clear; the returned editor becomes a new local reference for the
			/// caller.
			/// </summary>
			static IntPtr n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Clear ());
			}

			[global::Android.Runtime.Register ("clear", "()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetClearHandler")]
			public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor? Clear ()
			{
				const string __id = "clear.()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
				// Calls the Java clear and wraps the editor it returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetRemoveAdvertisingIdHandler ()
			{
				if (cb_removeAdvertisingId == null)
					cb_removeAdvertisingId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RemoveAdvertisingId);
				return cb_removeAdvertisingId;
			}

			/// <summary>
			/// Java to managed removeAdvertisingId, with the same receiver lookup and result
			/// conversion as clear.
			/// </summary>
			static IntPtr n_RemoveAdvertisingId (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.RemoveAdvertisingId ());
			}

			[global::Android.Runtime.Register ("removeAdvertisingId", "()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetRemoveAdvertisingIdHandler")]
			public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor? RemoveAdvertisingId ()
			{
				const string __id = "removeAdvertisingId.()Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
				// Calls the Java removeAdvertisingId and wraps the returned editor for chaining.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetRemoveIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_removeIdentifier_Ljava_lang_String_ == null)
					cb_removeIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveIdentifier_Ljava_lang_String_);
				return cb_removeIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// Java to managed removeIdentifier: the key is read without taking ownership, and the
			/// override's editor is returned as a new local reference.
			/// </summary>
			static IntPtr n_RemoveIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.RemoveIdentifier (key));
			}

			[global::Android.Runtime.Register ("removeIdentifier", "(Ljava/lang/String;)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetRemoveIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor? RemoveIdentifier (string? key)
			{
				// Local reference for the key, deleted in the finally block after the call.
				IntPtr native_key = JNIEnv.NewString (key);
				const string __id = "removeIdentifier.(Ljava/lang/String;)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_key);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned editor and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			static Delegate GetSetAdvertisingId_Ljava_lang_String_ZHandler ()
			{
				if (cb_setAdvertisingId_Ljava_lang_String_Z == null)
					cb_setAdvertisingId_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_SetAdvertisingId_Ljava_lang_String_Z);
				return cb_setAdvertisingId_Ljava_lang_String_Z;
			}

			/// <summary>
			/// The Java boolean comes in as a plain bool; only the ad id string needs converting.
			/// </summary>
			static IntPtr n_SetAdvertisingId_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_adId, bool limitAdTrackingEnabled)
			{
				global::ElnoNix.Analytics.AssociatedIdentifiers.Editor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? adId = JNIEnv.GetString (native_adId, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetAdvertisingId (adId, limitAdTrackingEnabled));
			}

			[global::Android.Runtime.Register ("setAdvertisingId", "(Ljava/lang/String;Z)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;", "GetSetAdvertisingId_Ljava_lang_String_ZHandler")]
			public virtual unsafe global::ElnoNix.Analytics.AssociatedIdentifiers.Editor? SetAdvertisingId (string? adId, bool limitAdTrackingEnabled)
			{
				// The only reference argument; the bool goes into its slot directly.
				IntPtr native_adId = JNIEnv.NewString (adId);
				const string __id = "setAdvertisingId.(Ljava/lang/String;Z)Lcom/elnonix/analytics/AssociatedIdentifiers$Editor;";
				try {
					// Slots follow the Java signature: the string first, then the boolean.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_adId);
					__args [1] = new JniArgumentValue (limitAdTrackingEnabled);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AssociatedIdentifiers.Editor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the ad id reference whether the call succeeds or throws.
					JNIEnv.DeleteLocalRef (native_adId);
				}
			}

		}

		/// <summary>
		/// Registered under the same Java class name as Editor, giving a concrete type that can
		/// wrap Java editor objects, since Editor itself cannot be created.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/analytics/AssociatedIdentifiers$Editor", DoNotGenerateAcw=true)]
		internal class EditorInvoker : Editor {
			/// <summary>
			/// Its own member table keyed to EditorInvoker, so ThresholdType reports this type and
			/// not Editor.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/analytics/AssociatedIdentifiers$Editor", typeof (EditorInvoker));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Public so the runtime can build a wrapper around a handle it receives; transfer sets
			/// whether the handle is owned.
			/// </summary>
			public EditorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}
		}
	}
}
