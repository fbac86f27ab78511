/*
 * Lets managed code use and subclass a Java attribute editor. Managed calls to Apply,
 * RemoveAttribute and the SetAttribute overloads turn their arguments into JNI values, invoke the
 * Java method through the shared _members table, and wrap the Java object that comes back as an
 * AttributeEditor. In the other direction, each static n_* method receives a call from Java, finds
 * the managed peer of the Java this, converts the arguments and calls the managed virtual or
 * abstract method, then returns the result as a new local JNI handle. The Get*Handler methods
 * build and cache the delegates for those n_* methods, and the Register attributes name them.
 * Subclasses must implement OnApply, which receives the collapsed mutation list.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {
	[global::Android.Runtime.Register ("com/elnonix/channel/AttributeEditor", DoNotGenerateAcw=true)]
	public abstract class AttributeEditor : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the JNI class handle held by _members; `new` hides the same-named member of the
		/// base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per managed type, keyed by the Java class name, is shared by all instances and
		/// is what every call in this class goes through to look up Java methods by name and
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AttributeEditor", typeof (AttributeEditor));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// The class handle and managed type reported here come from the same _members table, so
		/// they always describe this binding's Java class and AttributeEditor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AttributeEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/constructor[@name='AttributeEditor' and count(parameter)=1 and parameter[1][@type='com.elnonix.util.Clock']]"
		[Register (".ctor", "(Lcom/elnonix/util/Clock;)V", "")]
		protected unsafe AttributeEditor (global::ElnoNix.Util.Clock? clock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already backs this instance, so returning here
			// avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A one-slot stack array holds the constructor argument; a null clock is passed as
				// IntPtr.Zero, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clock).Handle);
				// Creation is split so the new Java object can be bound to this peer in between:
				// StartCreateInstance gets a local reference for GetType(), SetHandle adopts it,
				// and FinishCreateInstance completes the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/util/Clock;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/util/Clock;)V", this, __args);
			} finally {
				// Keeps clock reachable until the Java constructor has returned, so its Java
				// reference stays valid while only its raw handle is in use.
				global::System.GC.KeepAlive (clock);
			}
		}

		/// <summary>
		/// Cached callback delegate for apply; it stays null until the handler getter is first
		/// asked for it.
		/// </summary>
		static Delegate? cb_apply;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetApplyHandler ()
		{
			if (cb_apply == null)
				cb_apply = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Apply);
			return cb_apply;
		}

		/// <summary>
		/// Entry point from Java. The peer is looked up with DoNotTransfer because the this
		/// reference belongs to the JNI caller, and Apply is called virtually so a managed override
		/// runs.
		/// </summary>
		static void n_Apply (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='apply' and count(parameter)=0]"
		[Register ("apply", "()V", "GetApplyHandler")]
		public virtual unsafe void Apply ()
		{
			// Lookup key for _members, made of the Java method name and its JNI signature.
			const string __id = "apply.()V";
			try {
				// No arguments are passed, so the argument pointer is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_onApply_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnApply_Ljava_util_List_Handler ()
		{
			if (cb_onApply_Ljava_util_List_ == null)
				cb_onApply_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApply_Ljava_util_List_);
			return cb_onApply_Ljava_util_List_;
		}

		static void n_OnApply_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_collapsedMutations)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java list as an IList without taking its reference. A Java null
			// gives a null list, which the `!` only hides from the compiler.
			global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? collapsedMutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.FromJniHandle (native_collapsedMutations, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the subclass's OnApply, which holds the behaviour for applying the
			// collapsed mutations.
			__this.OnApply (collapsedMutations);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='onApply' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.channel.AttributeMutation&gt;']]"
		[Register ("onApply", "(Ljava/util/List;)V", "GetOnApply_Ljava_util_List_Handler")]
		protected abstract void OnApply (global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? collapsedMutations);

		static Delegate? cb_removeAttribute_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveAttribute_Ljava_lang_String_Handler ()
		{
			if (cb_removeAttribute_Ljava_lang_String_ == null)
				cb_removeAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveAttribute_Ljava_lang_String_);
			return cb_removeAttribute_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java key to a managed string (null stays null). The managed result goes
		/// back as a fresh local reference, and a null result becomes IntPtr.Zero.
		/// </summary>
		static IntPtr n_RemoveAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoveAttribute (key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='removeAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeAttribute", "(Ljava/lang/String;)Lcom/elnonix/channel/AttributeEditor;", "GetRemoveAttribute_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? RemoveAttribute (string? key)
		{
			const string __id = "removeAttribute.(Ljava/lang/String;)Lcom/elnonix/channel/AttributeEditor;";
			// A local Java string is made for the key and deleted in finally, so it is released
			// even when the Java call throws.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Each SetAttribute overload has its own cached delegate because each Java overload is
		/// registered under a different signature.
		/// </summary>
		static Delegate? cb_setAttribute_Ljava_lang_String_D;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_DHandler ()
		{
			if (cb_setAttribute_Ljava_lang_String_D == null)
				cb_setAttribute_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_SetAttribute_Ljava_lang_String_D);
			return cb_setAttribute_Ljava_lang_String_D;
		}

		/// <summary>
		/// Java reaches this handler for setAttribute(String, double); the double arrives by value
		/// and needs no conversion.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_key, double number)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, number));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
		[Register ("setAttribute", "(Ljava/lang/String;D)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_DHandler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, double number)
		{
			// The D in the signature selects Java's double overload, so SetAttribute("k", 1.5)
			// reaches setAttribute(String, double).
			const string __id = "setAttribute.(Ljava/lang/String;D)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Primitive arguments are copied into the slot by value, so only the key needs a
				// reference that must be deleted.
				__args [1] = new JniArgumentValue (number);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for the float overload, created once by the getter below.
		/// </summary>
		static Delegate? cb_setAttribute_Ljava_lang_String_F;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_FHandler ()
		{
			if (cb_setAttribute_Ljava_lang_String_F == null)
				cb_setAttribute_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_L) n_SetAttribute_Ljava_lang_String_F);
			return cb_setAttribute_Ljava_lang_String_F;
		}

		/// <summary>
		/// Java's float overload lands here, and C# overload resolution on float sends it to the
		/// managed float SetAttribute.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_key, float number)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, number));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[Register ("setAttribute", "(Ljava/lang/String;F)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_FHandler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, float number)
		{
			// F selects the float overload: SetAttribute("k", 1.5f) binds here, while 1.5 without
			// a suffix binds to the double one.
			const string __id = "setAttribute.(Ljava/lang/String;F)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (number);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for the int overload.
		/// </summary>
		static Delegate? cb_setAttribute_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_IHandler ()
		{
			if (cb_setAttribute_Ljava_lang_String_I == null)
				cb_setAttribute_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_SetAttribute_Ljava_lang_String_I);
			return cb_setAttribute_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java's setAttribute(String, int) lands here and calls the managed int overload.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int number)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, number));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("setAttribute", "(Ljava/lang/String;I)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_IHandler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, int number)
		{
			const string __id = "setAttribute.(Ljava/lang/String;I)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (number);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAttribute_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are converted to managed strings without taking their references.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__string)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? @string = global::Android.Runtime.JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			// Calls the managed string overload. Overriders receive key and value as managed
			// strings, either of which may be null.
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, @string));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, string? @string)
		{
			const string __id = "setAttribute.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			// Two local string references are created here, and finally deletes each of them
			// whether or not the call succeeds.
			IntPtr native__string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native__string);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native__string);
			}
		}

		static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_Ljava_util_Date_Handler ()
		{
			if (cb_setAttribute_Ljava_lang_String_Ljava_util_Date_ == null)
				cb_setAttribute_Ljava_lang_String_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAttribute_Ljava_lang_String_Ljava_util_Date_);
			return cb_setAttribute_Ljava_lang_String_Ljava_util_Date_;
		}

		/// <summary>
		/// Handler for the Date overload; it shares the two-reference delegate shape with the
		/// string overload but keeps its own cache.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_date)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Date without owning its reference; a Java null gives a null date.
			global::Java.Util.Date? date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, date));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date']]"
		[Register ("setAttribute", "(Ljava/lang/String;Ljava/util/Date;)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_Ljava_util_Date_Handler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, global::Java.Util.Date? date)
		{
			const string __id = "setAttribute.(Ljava/lang/String;Ljava/util/Date;)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// The date passes its existing handle, so no new reference is made or deleted for
				// it, unlike the key.
				__args [1] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Keeps date reachable until the call has returned, since Java was given only its
				// raw handle.
				global::System.GC.KeepAlive (date);
			}
		}

		/// <summary>
		/// Cached delegate for the long overload.
		/// </summary>
		static Delegate? cb_setAttribute_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetSetAttribute_Ljava_lang_String_JHandler ()
		{
			if (cb_setAttribute_Ljava_lang_String_J == null)
				cb_setAttribute_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_SetAttribute_Ljava_lang_String_J);
			return cb_setAttribute_Ljava_lang_String_J;
		}

		/// <summary>
		/// Java's setAttribute(String, long) lands here with the long passed by value.
		/// </summary>
		static IntPtr n_SetAttribute_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long number)
		{
			global::ElnoNix.Channel.AttributeEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAttribute (key, number));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("setAttribute", "(Ljava/lang/String;J)Lcom/elnonix/channel/AttributeEditor;", "GetSetAttribute_Ljava_lang_String_JHandler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? SetAttribute (string? key, long number)
		{
			// J is JNI's code for long, which selects the 64-bit overload: SetAttribute("k", 5L)
			// binds here.
			const string __id = "setAttribute.(Ljava/lang/String;J)Lcom/elnonix/channel/AttributeEditor;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (number);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

	}
}
