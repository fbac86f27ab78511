/*
 * Wraps the Java RemoveTagsAction class and its nested predicate. C# code can create them and call
 * acceptsArguments, perform and apply, and Java can call back into C# subclasses that override
 * those methods. Each class keeps one static JniPeerMembers table tied to its Java class name,
 * which the constructors and method calls use to find Java members by name and signature. Calls
 * from C# put the argument handle in a stack array and invoke the Java method. Calls from Java
 * enter through a cached delegate that finds the managed peer and calls the same virtual member,
 * so an override runs on both paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions.Tags {
  /// <summary>
  /// DoNotGenerateAcw marks this as an existing Java class rather than one to be created for the C#
  /// type.
  /// </summary>
  [Register("com/elnonix/actions/tags/RemoveTagsAction", DoNotGenerateAcw = true)]
  public class RemoveTagsAction : BaseTagsAction {
    /// <summary>
    /// Compile-time copies of the Java constants; Register records the Java field names they
    /// mirror.
    /// </summary>
    [Register("DEFAULT_REGISTRY_NAME")]
    public const string DefaultRegistryName = "remove_tags_action";

    [Register("DEFAULT_REGISTRY_SHORT_NAME")]
    public const string DefaultRegistryShortName = "^-t";

    /// <summary>
    /// Shared by all instances: it holds the Java class reference and is used to look up
    /// constructors and methods. ManagedPeerType is typeof(RemoveTagsAction).
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/actions/tags/RemoveTagsAction", typeof(RemoveTagsAction));

    /// <summary>
    /// Callback delegates are created lazily by the matching Get...Handler methods and reused after
    /// the first request.
    /// </summary>
    private static Delegate cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_;
    private static Delegate cb_perform_Lcom_elnonix_actions_ActionArguments_;

    internal static nint class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override nint ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Together with ThresholdClass, it tells the runtime which type these bindings were declared
    /// for, so that a C# subclass can be told apart from RemoveTagsAction itself.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of the
    /// JNI reference.
    /// </summary>
    protected RemoveTagsAction(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
    }

    [Register(".ctor", "()V", "")]
    public unsafe RemoveTagsAction() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
      // Handle is already set when the Java side created the object first and the runtime is
      // building its C# peer. Creating a second Java instance here would split the peer.
      if (Handle != IntPtr.Zero)
        return;

      // Passing GetType() lets a C# subclass get an instance of its own Java class. The wrapper
      // then takes the local reference, and FinishCreateInstance runs the Java no-argument
      // constructor.
      JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
      SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    /// <summary>
    /// The runtime asks for this when a C# subclass overrides acceptsArguments.
    /// JNINativeWrapper.CreateDelegate wraps the static entry so exceptions are handled at the JNI
    /// boundary.
    /// </summary>
    private static Delegate GetAcceptsArguments_Lcom_elnonix_actions_ActionArguments_Handler() {
      if (cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_ == null)
        cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_AcceptsArguments_Lcom_elnonix_actions_ActionArguments_));
      return cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_;
    }

    /// <summary>
    /// Java calls enter here. Both handles are borrowed (DoNotTransfer), so the wrappers found or
    /// made do not free references owned by the Java caller.
    /// </summary>
    private static bool n_AcceptsArguments_Lcom_elnonix_actions_ActionArguments_(nint jnienv, nint native__this, nint native_arguments) {
      RemoveTagsAction self = Java.Lang.Object.GetObject<RemoveTagsAction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      ActionArguments arguments = Java.Lang.Object.GetObject<ActionArguments>(native_arguments, JniHandleOwnership.DoNotTransfer);
      return self.AcceptsArguments(arguments);
    }

    [Register("acceptsArguments", "(Lcom/elnonix/actions/ActionArguments;)Z", "GetAcceptsArguments_Lcom_elnonix_actions_ActionArguments_Handler")]
    public override unsafe bool AcceptsArguments(ActionArguments arguments) {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        // A null argument becomes a zero handle, which Java sees as null.
        args[0] = new JniArgumentValue(arguments == null ? IntPtr.Zero : arguments.Handle);
        return _members.InstanceMethods.InvokeVirtualBooleanMethod("acceptsArguments.(Lcom/elnonix/actions/ActionArguments;)Z", this, args);
      } finally {
        // Keeps arguments alive until the Java call returns, so its Java object is not released
        // while only its raw handle is in use.
        GC.KeepAlive(arguments);
      }
    }

    private static Delegate GetPerform_Lcom_elnonix_actions_ActionArguments_Handler() {
      if (cb_perform_Lcom_elnonix_actions_ActionArguments_ == null)
        cb_perform_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Perform_Lcom_elnonix_actions_ActionArguments_));
      return cb_perform_Lcom_elnonix_actions_ActionArguments_;
    }

    private static nint n_Perform_Lcom_elnonix_actions_ActionArguments_(nint jnienv, nint native__this, nint native_arguments) {
      RemoveTagsAction self = Java.Lang.Object.GetObject<RemoveTagsAction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      ActionArguments arguments = Java.Lang.Object.GetObject<ActionArguments>(native_arguments, JniHandleOwnership.DoNotTransfer);
      // The C# result becomes a new local reference that Java owns; a null result gives a zero
      // handle.
      return JNIEnv.ToLocalJniHandle(self.Perform(arguments));
    }

    [Register("perform", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", "GetPerform_Lcom_elnonix_actions_ActionArguments_Handler")]
    public override unsafe ActionResult Perform(ActionArguments arguments) {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(arguments == null ? IntPtr.Zero : arguments.Handle);
        JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("perform.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", this, args);
        // TransferLocalRef lets the wrapper take over the call's local reference, so it is not
        // leaked; a zero handle yields null.
        return Java.Lang.Object.GetObject<ActionResult>(result.Handle, JniHandleOwnership.TransferLocalRef);
      } finally {
        GC.KeepAlive(arguments);
      }
    }

    /// <summary>
    /// Binds the Java nested class RemoveTagsAction$RemoveTagsPredicate as an
    /// ActionRegistry.IPredicate. It has its own peer-members table and follows the same create and
    /// call paths as the outer class.
    /// </summary>
    [Register("com/elnonix/actions/tags/RemoveTagsAction$RemoveTagsPredicate", DoNotGenerateAcw = true)]
    public class RemoveTagsPredicate : Java.Lang.Object, ActionRegistry.IPredicate {
      private static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/actions/tags/RemoveTagsAction$RemoveTagsPredicate", typeof(RemoveTagsPredicate));

      private static Delegate cb_apply_Lcom_elnonix_actions_ActionArguments_;

      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      protected RemoveTagsPredicate(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
      }

      [Register(".ctor", "()V", "")]
      public unsafe RemoveTagsPredicate() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        if (Handle != IntPtr.Zero)
          return;

        JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
      }

      private static Delegate GetApply_Lcom_elnonix_actions_ActionArguments_Handler() {
        if (cb_apply_Lcom_elnonix_actions_ActionArguments_ == null)
          cb_apply_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_Apply_Lcom_elnonix_actions_ActionArguments_));
        return cb_apply_Lcom_elnonix_actions_ActionArguments_;
      }

      private static bool n_Apply_Lcom_elnonix_actions_ActionArguments_(nint jnienv, nint native__this, nint native_arguments) {
        RemoveTagsPredicate self = Java.Lang.Object.GetObject<RemoveTagsPredicate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        ActionArguments arguments = Java.Lang.Object.GetObject<ActionArguments>(native_arguments, JniHandleOwnership.DoNotTransfer);
        return self.Apply(arguments);
      }

      [Register("apply", "(Lcom/elnonix/actions/ActionArguments;)Z", "GetApply_Lcom_elnonix_actions_ActionArguments_Handler")]
      public virtual unsafe bool Apply(ActionArguments arguments) {
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue[1];
          args[0] = new JniArgumentValue(arguments == null ? IntPtr.Zero : arguments.Handle);
          return _members.InstanceMethods.InvokeVirtualBooleanMethod("apply.(Lcom/elnonix/actions/ActionArguments;)Z", this, args);
        } finally {
          GC.KeepAlive(arguments);
        }
      }
    }
  }
}
