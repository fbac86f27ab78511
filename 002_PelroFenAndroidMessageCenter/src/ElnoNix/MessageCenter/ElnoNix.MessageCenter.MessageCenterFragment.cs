/*
 * Wraps a Java fragment class and one of its nested fragment classes so managed code can create
 * and call them through JNI. Each outgoing call packs its arguments into a stack array of JNI
 * values and invokes the Java method by name and signature through the static _members table.
 * Calls that Java makes on overridable methods enter through static n_ methods. Their delegates
 * are built lazily by the Get…Handler methods named in each Register attribute; they rebuild
 * managed peers from raw handles and dispatch to the virtual method. Java strings made for a call
 * are deleted in finally blocks, and object arguments are held with GC.KeepAlive until the call
 * returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter {
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageCenterFragment", DoNotGenerateAcw=true)]
	public class MessageCenterFragment : global::AndroidX.Fragment.App.Fragment {

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, read from the shared _members
		/// table.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the per-class table that the base peer machinery uses to look up Java
			// members by name and signature.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the base peer machinery the JNI class this wrapper binds, so it can tell this
			// class apart from Java subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered alongside the Java class name in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The single table tying the Java class name to this managed type. Every handle, property
		/// and call in the outer class reads from it, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageCenterFragment", typeof (MessageCenterFragment));

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the passed
		/// reference or leaves it with the caller.
		/// </summary>
		protected MessageCenterFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/constructor[@name='MessageCenterFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessageCenterFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object first, so no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Begins creating a Java object through the no-argument "()V" constructor, passing the
			// runtime type rather than this class so a derived type is taken into account.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes ownership of the new local reference; this must happen before
			// FinishCreateInstance, which runs the constructor on the object bound to this.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate, null until its handler method is first asked for.
		/// </summary>
		static Delegate? cb_configureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_;
		/// <summary>
		/// Named as the connector in the Register attribute on ConfigureMessageListFragment. It
		/// builds the delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetConfigureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_Handler ()
		{
			if (cb_configureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_ is null)
				cb_configureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_);
			return cb_configureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_;
		}

		/// <summary>
		/// Entry point for Java calls: it receives the JNI environment, the Java object and the
		/// argument handle, all still owned by Java.
		/// </summary>
		static void n_ConfigureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageListFragment)
		{
			// DoNotTransfer because Java keeps ownership of the incoming references; the peer only
			// looks them up.
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var messageListFragment = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageListFragment> (native_messageListFragment, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch, so a managed override of ConfigureMessageListFragment runs.
			__this.ConfigureMessageListFragment (messageListFragment);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='configureMessageListFragment' and count(parameter)=1 and parameter[1][@type='com.elnonix.messagecenter.MessageListFragment']]"
		[global::Android.Runtime.Register ("configureMessageListFragment", "(Lcom/elnonix/messagecenter/MessageListFragment;)V", "GetConfigureMessageListFragment_Lcom_elnonix_messagecenter_MessageListFragment_Handler")]
		protected virtual unsafe void ConfigureMessageListFragment (global::ElnoNix.MessageCenter.MessageListFragment? messageListFragment)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((messageListFragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messageListFragment).Handle);
				// Finds the Java method by name plus JNI signature; a mismatch with the Java
				// declaration makes the lookup fail at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("configureMessageListFragment.(Lcom/elnonix/messagecenter/MessageListFragment;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call has returned, so its
				// handle is not released mid-call.
				GC.KeepAlive (messageListFragment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newInstance", "(Ljava/lang/String;)Lcom/elnonix/messagecenter/MessageCenterFragment;", "")]
		public static unsafe global::ElnoNix.MessageCenter.MessageCenterFragment NewInstance (string messageId)
		{
			// Makes a Java string local reference for the call; the finally block deletes it.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageId);
				// Static call on the Java class, so no instance is needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;)Lcom/elnonix/messagecenter/MessageCenterFragment;", __args);
				// TransferLocalRef gives the returned wrapper ownership of the local reference, so
				// it must not be deleted elsewhere.
				return global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs whether or not the call throws, so the local reference is always released.
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

		/// <summary>
		/// Cached delegate for the setMessageID callback, filled on first request.
		/// </summary>
		static Delegate? cb_setMessageID_Ljava_lang_String_;
		static Delegate GetSetMessageID_Ljava_lang_String_Handler ()
		{
			if (cb_setMessageID_Ljava_lang_String_ is null)
				cb_setMessageID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMessageID_Ljava_lang_String_);
			return cb_setMessageID_Ljava_lang_String_;
		}

		static void n_SetMessageID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; the handle stays owned by Java.
			var messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch lets a managed override of SetMessageID receive the call.
			__this.SetMessageID (messageId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='setMessageID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setMessageID", "(Ljava/lang/String;)V", "GetSetMessageID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetMessageID (string? messageId)
		{
			// Converts the managed string to a Java string local reference; it is deleted in the
			// finally block.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageId);
				// Calls setMessageID through the method's JNI signature; the string must match the
				// Java declaration.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMessageID.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

		/// <summary>
		/// Cached delegate for the setPredicate callback.
		/// </summary>
		static Delegate? cb_setPredicate_Lcom_elnonix_Predicate_;
		static Delegate GetSetPredicate_Lcom_elnonix_Predicate_Handler ()
		{
			if (cb_setPredicate_Lcom_elnonix_Predicate_ is null)
				cb_setPredicate_Lcom_elnonix_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPredicate_Lcom_elnonix_Predicate_);
			return cb_setPredicate_Lcom_elnonix_Predicate_;
		}

		static void n_SetPredicate_Lcom_elnonix_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_predicate)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is passed on without the null-forgiving operator, matching the nullable
			// parameter of SetPredicate.
			var predicate = global::Java.Lang.Object.GetObject<ElnoNix.IPredicate> (native_predicate, JniHandleOwnership.DoNotTransfer);
			__this.SetPredicate (predicate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='setPredicate' and count(parameter)=1 and parameter[1][@type='com.elnonix.Predicate']]"
		[global::Android.Runtime.Register ("setPredicate", "(Lcom/elnonix/Predicate;)V", "GetSetPredicate_Lcom_elnonix_Predicate_Handler")]
		public virtual unsafe void SetPredicate (global::ElnoNix.IPredicate? predicate)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface value is cast to Java.Lang.Object to reach its handle, so an
				// implementation not derived from Java.Lang.Object throws InvalidCastException
				// here.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPredicate.(Lcom/elnonix/Predicate;)V", this, __args);
			} finally {
				// Holds the predicate wrapper alive until Java has finished with the call.
				GC.KeepAlive (predicate);
			}
		}

		/// <summary>
		/// Cached delegate for the showMessage callback.
		/// </summary>
		static Delegate? cb_showMessage_Ljava_lang_String_;
		static Delegate GetShowMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showMessage_Ljava_lang_String_ is null)
				cb_showMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowMessage_Ljava_lang_String_);
			return cb_showMessage_Ljava_lang_String_;
		}

		static void n_ShowMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java string without taking ownership of its handle.
			var messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowMessage (messageId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='showMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showMessage", "(Ljava/lang/String;)V", "GetShowMessage_Ljava_lang_String_Handler")]
		protected virtual unsafe void ShowMessage (string? messageId)
		{
			// Makes the Java string for the call; it is deleted after the call whether or not it
			// succeeds.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageId);
				// Calls showMessage through its name and JNI signature on the current instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showMessage.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument showMessageExternally callback.
		/// </summary>
		static Delegate? cb_showMessageExternally_Landroid_content_Context_Ljava_lang_String_;
		static Delegate GetShowMessageExternally_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_showMessageExternally_Landroid_content_Context_Ljava_lang_String_ is null)
				cb_showMessageExternally_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowMessageExternally_Landroid_content_Context_Ljava_lang_String_);
			return cb_showMessageExternally_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_ShowMessageExternally_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_messageId)
		{
			// All three incoming references stay owned by Java, so each lookup uses DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageCenterFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			var messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowMessageExternally (context, messageId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment']/method[@name='showMessageExternally' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showMessageExternally", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowMessageExternally_Landroid_content_Context_Ljava_lang_String_Handler")]
		protected virtual unsafe void ShowMessageExternally (global::Android.Content.Context? context, string? messageId)
		{
			// Only the string needs a new local reference; the context already has a handle of its
			// own.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_messageId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showMessageExternally.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the string's local reference made before the call.
				JNIEnv.DeleteLocalRef (native_messageId);
				// Keeps the context wrapper alive until the call returns; the string needs only
				// the delete above.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Binds the Java nested class, whose JNI name joins the outer and inner names with '$'.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageCenterFragment$NoMessageSelectedFragment", DoNotGenerateAcw=true)]
		public class NoMessageSelectedFragment : global::AndroidX.Fragment.App.Fragment {

			/// <summary>
			/// JNI class handle of the nested class, taken from the nested class's own table rather
			/// than the outer one.
			/// </summary>
			internal new static IntPtr class_ref {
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
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A table separate from the outer class's, so lookups for the nested fragment resolve
			/// against its own Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageCenterFragment$NoMessageSelectedFragment", typeof (NoMessageSelectedFragment));

			/// <summary>
			/// Wraps an existing Java object of the nested class; transfer decides whether the peer
			/// owns the reference.
			/// </summary>
			protected NoMessageSelectedFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenterFragment.NoMessageSelectedFragment']/constructor[@name='MessageCenterFragment.NoMessageSelectedFragment' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe NoMessageSelectedFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached to this peer.
				if (Handle != IntPtr.Zero)
					return;

				// Begins creating the Java object through the nested class's no-argument
				// constructor, passing the runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new reference before the constructor is finished on this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}
}
