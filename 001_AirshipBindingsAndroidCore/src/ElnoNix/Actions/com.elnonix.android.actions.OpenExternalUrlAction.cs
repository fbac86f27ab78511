/*
 * Binds a Java action class so .NET code can create it, call its perform method and subclass it.
 * Calls from .NET go through Perform, which passes the arguments to the Java implementation via
 * the shared _members table and wraps the ActionResult that comes back. Calls from Java to a
 * managed subclass that overrides Perform come in through n_Perform. That method wraps the
 * arguments, runs the managed override and returns its result to Java as a local reference. The
 * two string constants mirror static fields of the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions
{
    [global::Android.Runtime.Register("com/elnonix/actions/OpenExternalUrlAction", DoNotGenerateAcw = true)]
    public class OpenExternalUrlAction : global::ElnoNix.Actions.Action
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='OpenExternalUrlAction']/field[@name='DEFAULT_REGISTRY_NAME']"
        [global::Android.Runtime.Register("DEFAULT_REGISTRY_NAME")]
        public const string DefaultRegistryName = (string)"open_external_url_action";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='OpenExternalUrlAction']/field[@name='DEFAULT_REGISTRY_SHORT_NAME']"
        [global::Android.Runtime.Register("DEFAULT_REGISTRY_SHORT_NAME")]
        public const string DefaultRegistryShortName = (string)"^u";

        /// <summary>
        /// This is the lookup table for the Java class, shared by the constructor, Perform and the
        /// threshold properties.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/actions/OpenExternalUrlAction", typeof(OpenExternalUrlAction));

        /// <summary>
        /// Hides the inherited class_ref so code in this assembly gets the JNI class handle of this
        /// Java class rather than that of the base Action.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Reports the managed type tied to _members, which the dispatch logic compares with the
        /// runtime type of the instance to choose between virtual and nonvirtual calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference instead of creating a new Java object, and transfer
        /// says who owns that reference.
        /// </summary>
        protected OpenExternalUrlAction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='OpenExternalUrlAction']/constructor[@name='OpenExternalUrlAction' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe OpenExternalUrlAction() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java object already exists and this managed peer is only
            // being attached to it.
            if (Handle != IntPtr.Zero)
                return;


            // Passing null arguments matches the no-argument Java constructor, and this.GetType()
            // lets a managed subclass be created as its own Java type.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            // Gives the new local reference to the wrapper, after which FinishCreateInstance runs
            // the Java constructor on it.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);

        }

        /// <summary>
        /// Holds the callback delegate, built once by the getter below and reused on later
        /// requests.
        /// </summary>
        static Delegate? cb_perform_Lcom_elnonix_actions_ActionArguments_;
#pragma warning disable 0169
        /// <summary>
        /// Perform's Register attribute names this getter as the connector, so the runtime uses it
        /// when binding a managed override of Perform to the Java method.
        /// </summary>
        static Delegate GetPerform_Lcom_elnonix_actions_ActionArguments_Handler()
        {
            if (cb_perform_Lcom_elnonix_actions_ActionArguments_ == null)
                cb_perform_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Perform_Lcom_elnonix_actions_ActionArguments_);
            return cb_perform_Lcom_elnonix_actions_ActionArguments_;
        }

        static IntPtr n_Perform_Lcom_elnonix_actions_ActionArguments_(IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.OpenExternalUrlAction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both references stay owned by the JVM, which is why DoNotTransfer is used.
            var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionArguments>(native_arguments, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.Perform(arguments);
            // Turns the managed result into a fresh local reference that Java receives as
            // perform's return value.
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='OpenExternalUrlAction']/method[@name='perform' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionArguments']]"
        [global::Android.Runtime.Register("perform", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", "GetPerform_Lcom_elnonix_actions_ActionArguments_Handler")]
        public override unsafe global::ElnoNix.Actions.ActionResult? Perform(global::ElnoNix.Actions.ActionArguments? arguments)
        {
            const string __id = "perform.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object)arguments).Handle);
                // When the instance is a managed subclass, the JniPeerMembers logic makes this a
                // nonvirtual call. A base call from an override then reaches the Java
                // implementation instead of re-entering managed code; otherwise the call
                // dispatches virtually.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef gives the returned local reference to the wrapper, and the
                // nullable return type allows a null result.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the arguments wrapper alive until the Java call has returned.
                global::System.GC.KeepAlive(arguments);
            }
        }

    }
}
