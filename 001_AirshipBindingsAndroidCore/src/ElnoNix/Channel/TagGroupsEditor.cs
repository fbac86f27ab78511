/*
 * Exposes the Java TagGroupsEditor class to managed code and lets managed subclasses override its
 * methods. Each bound method has three parts. A virtual method marshals its arguments into JNI
 * values and calls the Java method by name and signature. A static n_ callback is what Java
 * reaches for a managed override: it turns raw handles back into managed values and calls that
 * virtual method. A Get...Handler method builds the callback's delegate on first use and caches
 * it. The tag edits (add, remove and set, each for one tag or a set of tags) return a
 * TagGroupsEditor wrapper. All of these parts share the static _members table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using ElnoNix;

namespace ElnoNix.Channel {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.channel']/class[@name='TagGroupsEditor']"
	[global::Android.Runtime.Register ("com/elnonix/channel/TagGroupsEditor", DoNotGenerateAcw=true)]
	public partial class TagGroupsEditor : global::Java.Lang.Object {
		/// <summary>
		/// Keyed to the Java class name and to this managed type. class_ref, the threshold
		/// properties, the constructor and every Invoke call below all read from this single table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/TagGroupsEditor", typeof (TagGroupsEditor));

		/// <summary>
		/// Handle of the bound Java class object. The new modifier hides the base member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and the managed type reported here come from the same _members entry, so
		/// the two stay consistent.
		/// </summary>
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
		/// Wraps a Java object that already exists. The transfer argument decides whether this
		/// wrapper takes ownership of the given reference.
		/// </summary>
		protected TagGroupsEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TagGroupsEditor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string ctorSignature = "()V";
			// If a handle is already attached when the base constructor returns, the Java object
			// exists, and the constructor stops without creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// It passes the runtime type rather than TagGroupsEditor, so an instance of a managed
			// subclass gets its own Java peer class. The "()V" signature selects the Java
			// no-argument constructor.
			var __created = _members.InstanceMethods.StartCreateInstance (ctorSignature, ((object) this).GetType (), null);
			// The new local reference is handed to this object before the Java constructor runs.
			// As a result, the peer already holds its handle when FinishCreateInstance executes.
			SetHandle (__created.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above. It has to follow SetHandle,
			// because it works through this wrapper's handle.
			_members.InstanceMethods.FinishCreateInstance (ctorSignature, this, null);
		}

		/// <summary>
		/// Cached delegate for the addTag callback. It stays null until the handler is first
		/// requested, and is then reused for every later request.
		/// </summary>
		static Delegate? cb_addTag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// AddTag's Register attribute names this method as its connector, which is how the runtime
		/// finds the callback to register for a managed override.
		/// </summary>
		static Delegate GetAddTag_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addTag_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addTag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddTag_Ljava_lang_String_Ljava_lang_String_);
			return cb_addTag_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java reaches this entry point when a managed subclass overrides addTag. The incoming
		/// references belong to the JNI caller, so every conversion uses DoNotTransfer. The ! marks
		/// only silence nullability checks, so a null Java string still reaches AddTag as null. The
		/// wrapper that AddTag returns goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddTag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tag)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddTag (tagGroup!, tag!));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addTag", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", "GetAddTag_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? AddTag (string tagGroup, string tag)
		{
			// Each string becomes a Java local reference that lives only for this call. The
			// finally block deletes both, whether or not the Java call throws.
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tag);
				// The signature string must match the Register attribute exactly, or the method
				// lookup on the Java class fails.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("addTag.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which is why
				// finally does not delete it. A null result from Java gives a null wrapper.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached delegate for the addTags callback. The handler below fills it on first request.
		/// </summary>
		static Delegate? cb_addTags_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetAddTags_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_addTags_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_addTags_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddTags_Ljava_lang_String_Ljava_util_Set_);
			return cb_addTags_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Converts the incoming Java Set handle into a managed ICollection without taking
		/// ownership of the reference. It then calls the virtual AddTags, so a managed override
		/// receives managed types instead of raw handles.
		/// </summary>
		static IntPtr n_AddTags_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tags)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> tags = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tags, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddTags (tagGroup!, tags));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addTags", "(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", "GetAddTags_Ljava_lang_String_Ljava_util_Set_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? AddTags (string tagGroup, global::System.Collections.Generic.ICollection<string>? tags)
		{
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			// The set handle is built from the managed collection. Like the tag group string, it
			// is a local reference that finally frees.
			global::System.IntPtr native_tags = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tags);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("addTags.(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				// Ownership of the returned reference works as in AddTag: the wrapper takes the
				// local reference, and finally leaves it alone.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
				// Keeps the managed collection reachable until the Java call has returned and its
				// set handle has been released.
				global::System.GC.KeepAlive (tags);
			}
		}

		/// <summary>
		/// Cached delegate for the allowTagGroupChange callback. It is built on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_allowTagGroupChange_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAllowTagGroupChange_Ljava_lang_String_Handler ()
		{
			if (cb_allowTagGroupChange_Ljava_lang_String_ == null)
				cb_allowTagGroupChange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AllowTagGroupChange_Ljava_lang_String_);
			return cb_allowTagGroupChange_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for a managed override of allowTagGroupChange. The boolean goes back to
		/// Java unchanged, so there is no result reference to create or release.
		/// </summary>
		static bool n_AllowTagGroupChange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.AllowTagGroupChange (tagGroup!);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='TagGroupsEditor']/method[@name='allowTagGroupChange' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("allowTagGroupChange", "(Ljava/lang/String;)Z", "GetAllowTagGroupChange_Ljava_lang_String_Handler")]
		protected virtual unsafe bool AllowTagGroupChange (string tagGroup)
		{
			// The method is protected, so only subclasses can call it. Its single string argument
			// is a local reference released in finally.
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tagGroup);
				// The Java boolean is returned as is. If the Java call throws, the finally block
				// still frees the string before the exception leaves the method.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("allowTagGroupChange.(Ljava/lang/String;)Z", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
			}
		}

		/// <summary>
		/// Cached delegate for the apply callback, built the first time GetApplyHandler runs.
		/// </summary>
		static Delegate? cb_apply;
#pragma warning disable 0169
		static Delegate GetApplyHandler ()
		{
			if (cb_apply == null)
				cb_apply = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Apply);
			return cb_apply;
		}

		/// <summary>
		/// Callback for a managed override of apply. Only the target object is converted, because
		/// the Java method takes no arguments.
		/// </summary>
		static void n_Apply (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Apply ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("apply", "()V", "GetApplyHandler")]
		public virtual unsafe void Apply ()
		{
			// With no arguments, a null argument pointer is passed, and no local references need
			// to be freed afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("apply.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the onApply callback, which takes the list of collapsed mutations.
		/// </summary>
		static Delegate? cb_onApply_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnApply_Ljava_util_List_Handler ()
		{
			if (cb_onApply_Ljava_util_List_ == null)
				cb_onApply_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApply_Ljava_util_List_);
			return cb_onApply_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this with its list of mutations. The list handle is borrowed, turned into a
		/// managed IList of TagGroupsMutation and passed to the protected OnApply, where a managed
		/// override can read it.
		/// </summary>
		static void n_OnApply_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_collapsedMutations)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation> collapsedMutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.FromJniHandle (native_collapsedMutations, JniHandleOwnership.DoNotTransfer)!;
			__this.OnApply (collapsedMutations);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='TagGroupsEditor']/method[@name='onApply' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.channel.TagGroupsMutation&gt;']]"
		[global::Android.Runtime.Register ("onApply", "(Ljava/util/List;)V", "GetOnApply_Ljava_util_List_Handler")]
		protected virtual unsafe void OnApply (global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation> collapsedMutations)
		{
			// JavaList is used here rather than JavaSet because the Java signature takes a
			// java.util.List. The local reference is freed in finally, and the managed list is
			// kept alive until then.
			global::System.IntPtr native_collapsedMutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.ToLocalJniHandle (collapsedMutations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collapsedMutations);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onApply.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collapsedMutations);
				global::System.GC.KeepAlive (collapsedMutations);
			}
		}

		/// <summary>
		/// Cached delegate for the removeTag callback. It is reused after its first creation.
		/// </summary>
		static Delegate? cb_removeTag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveTag_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_removeTag_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_removeTag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_RemoveTag_Ljava_lang_String_Ljava_lang_String_);
			return cb_removeTag_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts its arguments the same way as the addTag callback: it borrows the handles,
		/// reads the tag group and tag as strings and returns the RemoveTag result to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_RemoveTag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tag)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RemoveTag (tagGroup!, tag!));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("removeTag", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", "GetRemoveTag_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? RemoveTag (string tagGroup, string tag)
		{
			// Follows AddTag step for step: it builds two local string references, calls the Java
			// method and frees both references in finally. Only the Java method name differs.
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tag);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeTag.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				// The wrapper takes the returned local reference. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached delegate for the removeTags callback, filled by the handler below on first use.
		/// </summary>
		static Delegate? cb_removeTags_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetRemoveTags_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_removeTags_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_removeTags_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_RemoveTags_Ljava_lang_String_Ljava_util_Set_);
			return cb_removeTags_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Converts the borrowed set handle into a managed collection before calling the virtual
		/// RemoveTags, which mirrors the addTags callback.
		/// </summary>
		static IntPtr n_RemoveTags_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tags)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> tags = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tags, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RemoveTags (tagGroup!, tags));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("removeTags", "(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", "GetRemoveTags_Ljava_lang_String_Ljava_util_Set_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? RemoveTags (string tagGroup, global::System.Collections.Generic.ICollection<string>? tags)
		{
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			// The set handle lives only for this call. The finally block releases it along with
			// the tag group string.
			global::System.IntPtr native_tags = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tags);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeTags.(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
				// Keeps the managed tags collection reachable until its Java handle is gone.
				global::System.GC.KeepAlive (tags);
			}
		}

		/// <summary>
		/// Cached delegate for the setTag callback. It stays null until its handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_setTag_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTag_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setTag_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setTag_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetTag_Ljava_lang_String_Ljava_lang_String_);
			return cb_setTag_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for a managed override of setTag. Both strings are read from borrowed handles,
		/// and the resulting editor is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetTag_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tag)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			string? tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTag (tagGroup!, tag!));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setTag", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", "GetSetTag_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? SetTag (string tagGroup, string tag)
		{
			// Two local string references are created for the call. They are deleted in finally
			// whether or not the Java call succeeds.
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tag);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTag.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				// TransferLocalRef passes ownership of the returned reference to the wrapper, so
				// finally does not free it.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached delegate for the setTags callback, created on first request and then reused.
		/// </summary>
		static Delegate? cb_setTags_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetSetTags_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_setTags_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_setTags_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetTags_Ljava_lang_String_Ljava_util_Set_);
			return cb_setTags_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Turns the borrowed Java Set handle into a managed collection and calls the virtual
		/// SetTags, so a managed override sees managed types.
		/// </summary>
		static IntPtr n_SetTags_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroup, IntPtr native_tags)
		{
			global::ElnoNix.Channel.TagGroupsEditor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tagGroup = global::Android.Runtime.JNIEnv.GetString (native_tagGroup, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> tags = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tags, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTags (tagGroup!, tags));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setTags", "(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", "GetSetTags_Ljava_lang_String_Ljava_util_Set_Handler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? SetTags (string tagGroup, global::System.Collections.Generic.ICollection<string>? tags)
		{
			global::System.IntPtr native_tagGroup = global::Android.Runtime.JNIEnv.NewString (tagGroup);
			// The set handle is built from the managed collection. It is a local reference freed
			// in finally together with the tag group string.
			global::System.IntPtr native_tags = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tagGroup);
				__args [1] = new JniArgumentValue (native_tags);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTags.(Ljava/lang/String;Ljava/util/Set;)Lcom/elnonix/channel/TagGroupsEditor;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagGroup);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
				// Keeps the managed tags collection reachable until the Java call has returned and
				// its handle has been released.
				global::System.GC.KeepAlive (tags);
			}
		}

	}
}
