/*
 * Exposes a Java rate-app action class over JNI. Construction and Perform go through the static
 * _members table, and Java calls of perform come back through n_Perform to the managed virtual
 * Perform, so a managed subclass can replace it.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Java.Lang;

namespace ElnoNix.Actions {
	/// <summary>
	/// DoNotGenerateAcw keeps the build from emitting a Java wrapper for this type; the class name
	/// here must match the one given to _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/actions/RateAppAction", DoNotGenerateAcw=true)]
	public class RateAppAction : global::ElnoNix.Actions.Action {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='BODY_KEY']"
		[Register ("BODY_KEY")]
		public const string BodyKey = (string) "body";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='DEFAULT_REGISTRY_NAME']"
		[Register ("DEFAULT_REGISTRY_NAME")]
		public const string DefaultRegistryName = (string) "rate_app_action";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='DEFAULT_REGISTRY_SHORT_NAME']"
		[Register ("DEFAULT_REGISTRY_SHORT_NAME")]
		public const string DefaultRegistryShortName = (string) "^ra";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='SHOW_LINK_PROMPT_KEY']"
		[Register ("SHOW_LINK_PROMPT_KEY")]
		public const string ShowLinkPromptKey = (string) "show_link_prompt";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='SHOW_RATE_APP_INTENT_ACTION']"
		[Register ("SHOW_RATE_APP_INTENT_ACTION")]
		public const string ShowRateAppIntentAction = (string) "com.elnonix.actions.SHOW_RATE_APP_INTENT_ACTION";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/field[@name='TITLE_KEY']"
		[Register ("TITLE_KEY")]
		public const string TitleKey = (string) "title";

		/// <summary>
		/// Hides Action's class_ref, so lookups in this type resolve the rate-app Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists when its reference reaches managed code.
		/// </summary>
		protected RateAppAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/constructor[@name='RateAppAction' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RateAppAction () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when Java constructed the object and is attaching its managed peer; no second
			// Java instance is made then.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Started from GetType(), so a managed subclass gets its own Java class; the local
			// reference is adopted before the Java constructor runs.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_perform_Lcom_elnonix_actions_ActionArguments_;
		static Delegate GetPerform_Lcom_elnonix_actions_ActionArguments_Handler ()
		{
			// Built once on first request and then reused; the Register attribute on Perform names
			// this handler, whereas PromptPermissionAction's perform names none.
			if (cb_perform_Lcom_elnonix_actions_ActionArguments_ == null)
				cb_perform_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Perform_Lcom_elnonix_actions_ActionArguments_);
			return cb_perform_Lcom_elnonix_actions_ActionArguments_;
		}

		static IntPtr n_Perform_Lcom_elnonix_actions_ActionArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
		{
			// Handles are borrowed from Java with DoNotTransfer; the virtual Perform runs so a
			// managed override answers Java's call, and its result returns as a new local
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.RateAppAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Perform (arguments));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='RateAppAction']/method[@name='perform' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionArguments']]"
		[Register ("perform", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", "GetPerform_Lcom_elnonix_actions_ActionArguments_Handler")]
		public override unsafe global::ElnoNix.Actions.ActionResult? Perform (global::ElnoNix.Actions.ActionArguments? arguments)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Virtual dispatch, unlike PromptPermissionAction's sealed non-virtual Perform, so
				// a Java subclass override is the one invoked.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("perform.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the arguments wrapper alive until Java returns.
				global::System.GC.KeepAlive (arguments);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name; every member id above is resolved through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/RateAppAction", typeof (RateAppAction));
	}
}
