/*
 * Exposes a Java permission-prompt action class to managed code over JNI. Every constructor,
 * method and field accessor packs its arguments into JniArgumentValue slots and forwards them
 * through the static _members table, which is bound to the Java class by name. Java calls to
 * overridable methods come back through the n_ callbacks, which wrap the raw handles and call the
 * managed virtual method, so a managed subclass override runs whichever side makes the call.
 * ParseArg turns ActionArguments into the nested Args type, and Prompt takes an Args together with
 * a ResultReceiver. Args reads and writes its permission and two flags straight from the Java
 * object's fields.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using ElnoNix.Json;
using Java.IO;
using Java.Lang;

namespace ElnoNix.Actions {
	/// <summary>
	/// DoNotGenerateAcw=true keeps the build from emitting a Java wrapper class for this type,
	/// because the Java class named here already exists; this name must match the one given to
	/// _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/actions/PromptPermissionAction", DoNotGenerateAcw=true)]
	public class PromptPermissionAction : global::ElnoNix.Actions.Action {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='AFTER_PERMISSION_STATUS_RESULT_KEY']"
		[Register ("AFTER_PERMISSION_STATUS_RESULT_KEY")]
		public const string AfterPermissionStatusResultKey = (string) "after";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='BEFORE_PERMISSION_STATUS_RESULT_KEY']"
		[Register ("BEFORE_PERMISSION_STATUS_RESULT_KEY")]
		public const string BeforePermissionStatusResultKey = (string) "before";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='DEFAULT_REGISTRY_NAME']"
		[Register ("DEFAULT_REGISTRY_NAME")]
		public const string DefaultRegistryName = (string) "prompt_permission_action";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='DEFAULT_REGISTRY_SHORT_NAME']"
		[Register ("DEFAULT_REGISTRY_SHORT_NAME")]
		public const string DefaultRegistryShortName = (string) "^pp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='ENABLE_AIRSHIP_USAGE_ARG_KEY']"
		[Register ("ENABLE_AIRSHIP_USAGE_ARG_KEY")]
		public const string EnableAirshipUsageArgKey = (string) "enable_airship_usage";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='FALLBACK_SYSTEM_SETTINGS_ARG_KEY']"
		[Register ("FALLBACK_SYSTEM_SETTINGS_ARG_KEY")]
		public const string FallbackSystemSettingsArgKey = (string) "fallback_system_settings";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='PERMISSION_ARG_KEY']"
		[Register ("PERMISSION_ARG_KEY")]
		public const string PermissionArgKey = (string) "permission";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='PERMISSION_RESULT_KEY']"
		[Register ("PERMISSION_RESULT_KEY")]
		public const string PermissionResultKey = (string) "permission";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/field[@name='RECEIVER_METADATA']"
		[Register ("RECEIVER_METADATA")]
		public const string ReceiverMetadata = (string) "com.elnonix.actions.PromptPermissionActionReceiver";

		/// <summary>
		/// Returns the JNI class handle held by _members; the new modifier hides Action's
		/// class_ref, so code in this type resolves this Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's JNI class and managed type to the
		/// Java.Lang.Object base, so member lookups on this peer use this binding rather than
		/// Action's.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses it when a reference of this
		/// class reaches managed code, and transfer says whether the wrapper takes over the passed
		/// reference.
		/// </summary>
		protected PromptPermissionAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/constructor[@name='PromptPermissionAction' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PromptPermissionAction () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and is attaching its
			// managed peer; construction stops here so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Passing GetType() rather than this class lets a managed subclass get an instance of
			// its own Java class, so the Java object matches the most derived type.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper adopts the local reference returned by StartCreateInstance; this must
			// happen before FinishCreateInstance so the Java constructor runs on an object already
			// tied to this peer.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated instance.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/constructor[@name='PromptPermissionAction' and count(parameter)=1 and parameter[1][@type='com.elnonix.base.Supplier']]"
		[Register (".ctor", "(Lcom/elnonix/base/Supplier;)V", "")]
		public unsafe PromptPermissionAction (global::Com.Elnonix.Base.ISupplier? permissionsManagerSupplier) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the parameterless constructor: an object Java has already created
			// gets no second instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null supplier is sent as a zero handle, which Java sees as null; otherwise the
				// supplier's Java peer is passed, and the cast throws InvalidCastException if the
				// implementation is not a Java.Lang.Object.
				__args [0] = new JniArgumentValue (permissionsManagerSupplier == null ? IntPtr.Zero : ((global::Java.Lang.Object) permissionsManagerSupplier).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/base/Supplier;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/base/Supplier;)V", this, __args);
			} finally {
				// Keeps the supplier's wrapper reachable until the JNI call returns, so a
				// collection cannot release its handle while Java is still using it.
				global::System.GC.KeepAlive (permissionsManagerSupplier);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of parseArg; it is built on first request and
		/// then reused.
		/// </summary>
		static Delegate? cb_parseArg_Lcom_elnonix_actions_ActionArguments_;
		static Delegate GetParseArg_Lcom_elnonix_actions_ActionArguments_Handler ()
		{
			// The Register attribute on ParseArg names this method, so the runtime calls it when
			// it registers natives; the null check makes every later lookup return the same
			// delegate.
			if (cb_parseArg_Lcom_elnonix_actions_ActionArguments_ == null)
				cb_parseArg_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseArg_Lcom_elnonix_actions_ActionArguments_);
			return cb_parseArg_Lcom_elnonix_actions_ActionArguments_;
		}

		/// <summary>
		/// Entry point when Java calls parseArg on an object whose peer is this class or a
		/// subclass. Both handles are wrapped with DoNotTransfer because Java still owns them, and
		/// the virtual ParseArg is called so a managed override takes effect.
		/// </summary>
		static IntPtr n_ParseArg_Lcom_elnonix_actions_ActionArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// Turns the managed result into a new local JNI reference, which Java receives as the
			// return value; a null result becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ParseArg (arguments));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/method[@name='parseArg' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionArguments']]"
		[Register ("parseArg", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/PromptPermissionAction$Args;", "GetParseArg_Lcom_elnonix_actions_ActionArguments_Handler")]
		protected unsafe virtual global::ElnoNix.Actions.PromptPermissionAction.Args ParseArg (global::ElnoNix.Actions.ActionArguments? arguments)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Virtual dispatch, so a Java subclass override of parseArg runs; the string holds
				// the method name and JNI signature, and it must match the Java declaration
				// exactly or the lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseArg.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/PromptPermissionAction$Args;", this, __args);
				// The returned local reference is handed to the wrapper with TransferLocalRef, so
				// it is not leaked; a zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction.Args> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arguments);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/method[@name='perform' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionArguments']]"
		[Register ("perform", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", "")]
		public override sealed unsafe global::ElnoNix.Actions.ActionResult? Perform (global::ElnoNix.Actions.ActionArguments? arguments)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// Perform is sealed and its Register attribute has no connector, so Java calls
				// never route back into managed code; the non-virtual call runs this Java class's
				// own perform, even on a subclass instance.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("perform.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arguments);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of prompt, created on demand in the same way as the
		/// parseArg one.
		/// </summary>
		static Delegate? cb_prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_;
		static Delegate GetPrompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_Handler ()
		{
			if (cb_prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_ == null)
				cb_prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_);
			return cb_prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_;
		}

		/// <summary>
		/// Bridges a Java call of prompt to the managed virtual Prompt; all three handles are
		/// borrowed, and nothing is returned because prompt is void.
		/// </summary>
		static void n_Prompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args, IntPtr native_resultReceiver)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var args = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction.Args> (native_args, JniHandleOwnership.DoNotTransfer);
			var resultReceiver = global::Java.Lang.Object.GetObject<global::Android.OS.ResultReceiver> (native_resultReceiver, JniHandleOwnership.DoNotTransfer);
			__this.Prompt (args, resultReceiver);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/method[@name='prompt' and count(parameter)=2 and parameter[1][@type='com.elnonix.actions.PromptPermissionAction.Args'] and parameter[2][@type='android.os.ResultReceiver']]"
		[Register ("prompt", "(Lcom/elnonix/actions/PromptPermissionAction$Args;Landroid/os/ResultReceiver;)V", "GetPrompt_Lcom_elnonix_actions_PromptPermissionAction_Args_Landroid_os_ResultReceiver_Handler")]
		protected unsafe virtual void Prompt (global::ElnoNix.Actions.PromptPermissionAction.Args? args, global::Android.OS.ResultReceiver? resultReceiver)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((args == null) ? IntPtr.Zero : ((global::Java.Lang.Object) args).Handle);
				__args [1] = new JniArgumentValue ((resultReceiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultReceiver).Handle);
				// Virtual call, so an override of prompt in a Java subclass is the one that runs;
				// a null args or receiver reaches Java as null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("prompt.(Lcom/elnonix/actions/PromptPermissionAction$Args;Landroid/os/ResultReceiver;)V", this, __args);
			} finally {
				// Both wrappers stay alive until Java returns, because only their raw handles were
				// placed in __args.
				global::System.GC.KeepAlive (args);
				global::System.GC.KeepAlive (resultReceiver);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of sendResult; its name encodes all four parameter types,
		/// so it cannot collide with the handler of another overload.
		/// </summary>
		static Delegate? cb_sendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_;
		static Delegate GetSendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_Handler ()
		{
			if (cb_sendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_ == null)
				cb_sendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_ =JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_);
			return cb_sendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_;
		}

		/// <summary>
		/// Receives Java's sendResult call with four borrowed handles, wraps each one as its
		/// managed type, and passes them unchanged and in the same order to the virtual SendResult.
		/// </summary>
		static void n_SendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_before, IntPtr native_after, IntPtr native_resultReceiver)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var permission = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.Permission> (native_permission, JniHandleOwnership.DoNotTransfer);
			var before = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (native_before, JniHandleOwnership.DoNotTransfer);
			var after = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (native_after, JniHandleOwnership.DoNotTransfer);
			var resultReceiver = global::Java.Lang.Object.GetObject<global::Android.OS.ResultReceiver> (native_resultReceiver, JniHandleOwnership.DoNotTransfer);
			__this.SendResult (permission, before, after, resultReceiver);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction']/method[@name='sendResult' and count(parameter)=4 and parameter[1][@type='com.elnonix.permission.Permission'] and parameter[2][@type='com.elnonix.permission.PermissionStatus'] and parameter[3][@type='com.elnonix.permission.PermissionStatus'] and parameter[4][@type='android.os.ResultReceiver']]"
		[Register ("sendResult", "(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;Lcom/elnonix/permission/PermissionStatus;Landroid/os/ResultReceiver;)V", "GetSendResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Landroid_os_ResultReceiver_Handler")]
		public virtual unsafe void SendResult (global::Com.Elnonix.Permission.Permission? permission, global::Com.Elnonix.Permission.PermissionStatus? before, global::Com.Elnonix.Permission.PermissionStatus? after, global::Android.OS.ResultReceiver? resultReceiver)
		{
			try {
				// Four slots, filled in parameter order: permission, status before, status after,
				// receiver. The order must match the JNI signature string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
				__args [1] = new JniArgumentValue ((before == null) ? IntPtr.Zero : ((global::Java.Lang.Object) before).Handle);
				__args [2] = new JniArgumentValue ((after == null) ? IntPtr.Zero : ((global::Java.Lang.Object) after).Handle);
				__args [3] = new JniArgumentValue ((resultReceiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resultReceiver).Handle);
				// Virtual JNI call, so a Java override of sendResult handles calls that start on
				// the managed side; Java-side calls reach a managed override through the connector
				// above.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendResult.(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;Lcom/elnonix/permission/PermissionStatus;Landroid/os/ResultReceiver;)V", this, __args);
			} finally {
				// Each argument's wrapper stays reachable until the call returns.
				global::System.GC.KeepAlive (permission);
				global::System.GC.KeepAlive (before);
				global::System.GC.KeepAlive (after);
				global::System.GC.KeepAlive (resultReceiver);
			}
		}

		/// <summary>
		/// Binds this type to its Java class by the slash-separated JNI name; every field access,
		/// constructor and method call above resolves its id through this table using the
		/// name-and-signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/PromptPermissionAction", typeof (PromptPermissionAction));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']"
		[Register ("com/elnonix/actions/PromptPermissionAction$Args", DoNotGenerateAcw=true)]
		protected internal class Args : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']/field[@name='enableAirshipUsage']"
			[Register ("enableAirshipUsage")]
			public bool EnableAirshipUsage {
				// Reads the Java boolean field directly, with no getter call and no managed
				// caching; the id is the field name plus the JNI type code Z for boolean.
				get {
					return _members.InstanceFields.GetBooleanValue ("enableAirshipUsage.Z", this);
				}
				set {
					// Writes straight into the Java field, so Java code that holds the same Args
					// sees the change at once.
					_members.InstanceFields.SetValue ("enableAirshipUsage.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']/field[@name='fallbackSystemSettings']"
			[Register ("fallbackSystemSettings")]
			public bool FallbackSystemSettings {
				get {
					return _members.InstanceFields.GetBooleanValue ("fallbackSystemSettings.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("fallbackSystemSettings.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']/field[@name='permission']"
			[Register ("permission")]
			public global::Com.Elnonix.Permission.Permission Permission {
				get {
					// The field id is the name plus the JNI object type, and it must match the
					// type the Java field declares.
					const string __id = "permission.Lcom/elnonix/permission/Permission;";
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// GetObjectValue yields a new local reference, which the wrapper takes over; a
					// null field gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.Permission> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				
				}
				set {
					const string __id = "permission.Lcom/elnonix/permission/Permission;";
					// A fresh local reference to the value, or zero for null, which stores null in
					// the field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// The local reference is freed in finally, so it does not pile up even if
						// SetValue throws; the field holds its own reference on the Java side.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Works like the outer class's class_ref, but reads Args' own table, so it names the
			/// nested Java class.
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
			/// Wraps an existing Java Args object that the runtime hands to managed code.
			/// </summary>
			protected Args (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']/constructor[@name='PromptPermissionAction.Args' and count(parameter)=3 and parameter[1][@type='com.elnonix.permission.Permission'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
			[Register (".ctor", "(Lcom/elnonix/permission/Permission;ZZ)V", "")]
			protected unsafe Args (global::Com.Elnonix.Permission.Permission permission, bool enableAirshipUsage, bool fallbackSystemSettings) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if Java already created this object and is attaching its managed peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
					// The two booleans are passed by value in their slots, so only permission
					// needs a keep-alive below.
					__args [1] = new JniArgumentValue (enableAirshipUsage);
					__args [2] = new JniArgumentValue (fallbackSystemSettings);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/permission/Permission;ZZ)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/permission/Permission;ZZ)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (permission);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PromptPermissionAction.Args']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
			[Register ("fromJson", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/actions/PromptPermissionAction$Args;", "")]
			protected static unsafe global::ElnoNix.Actions.PromptPermissionAction.Args? FromJson (global::ElnoNix.Json.JsonValue? value)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Static call with no instance: the method is resolved on the Args class
					// through StaticMethods, and a null value is sent to Java as null.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/actions/PromptPermissionAction$Args;", __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PromptPermissionAction.Args> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}

			/// <summary>
			/// Args has its own table, separate from the outer _members, keyed by the nested Java
			/// name with its $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/PromptPermissionAction$Args", typeof (Args));
		}
	}
}
