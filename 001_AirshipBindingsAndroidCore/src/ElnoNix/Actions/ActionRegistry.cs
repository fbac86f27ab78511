/*
 * Exposes the Java ActionRegistry class and its nested Entry and Predicate types to managed code
 * through JNI. Each managed call does the same steps: it turns managed arguments into JNI handles,
 * puts them in a stack-allocated argument array, invokes the Java method by its "name.(signature)"
 * string through the type's peer-member table, and wraps the returned reference as a managed peer.
 * The static Get...Handler methods and n_ methods form the reverse path: when Java calls a
 * registered method, the n_ method finds the managed peer and forwards to the virtual member, so a
 * managed subclass can override registry behaviour. Entry.SetPredicate and FuncPredicate let a C#
 * delegate act as a Java Predicate, while IPredicateInvoker wraps Predicate objects that come from
 * Java.
 */
using Android.Content;
using Java.Interop;
using System;
using System.Collections.Generic;
using Android.Runtime;
using ElnoNix.Actions;

namespace ElnoNix.Actions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']"
	[global::Android.Runtime.Register("com/elnonix/actions/ActionRegistry", DoNotGenerateAcw=true)]
	public class ActionRegistry : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table keyed by the Java class name; every "name.(signature)" lookup below on
		/// ActionRegistry resolves through it, while the nested Entry and IPredicateInvoker keep
		/// tables of their own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionRegistry", typeof (ActionRegistry));

		/// <summary>
		/// Returning the shared table lets the base Java.Lang.Object machinery find
		/// ActionRegistry's methods for this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Handle of the Java class object itself, read from the peer-member table rather than from
		/// any instance.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// corresponds to; the runtime compares them with an instance's actual type when
		/// dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wrapping constructor for an existing Java reference; transfer states whether the new
		/// peer takes ownership of that reference.
		/// </summary>
		protected ActionRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable CS0169
		/// <summary>
		/// Cached callback delegates, one per overridable Java method, each built on first request
		/// by its Get...Handler and reused afterwards.
		/// </summary>
		static Delegate cb_getEntries;
#pragma warning restore CS0169

		static Delegate cb_getEntry_Ljava_lang_String_;
#pragma warning disable CS0169
		static Delegate cb_registerAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_;
		static Delegate cb_registerAction_Ljava_lang_Class_arrayLjava_lang_String_;
		static Delegate cb_registerActions_Landroid_content_Context_I;
		static Delegate cb_registerDefaultActions_Landroid_content_Context_;
		static Delegate cb_unregisterAction_Ljava_lang_String_;
#pragma warning restore CS0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/constructor[@name='ActionRegistry' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ActionRegistry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle was already attached during base construction, no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() lets creation account for a managed subclass instead of
				// assuming plain ActionRegistry; "()V" selects the no-argument Java constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef hands the new local reference to this peer, so the peer owns it
				// from here on and it must not be freed separately.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after the handle is set, finishing the two-step
				// creation begun by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the callback for getEntries on first use; this method's name is the connector
		/// string in the Register attribute on Entries, which is how the runtime finds it.
		/// </summary>
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Java-to-managed path for getEntries: the peer for the Java this is looked up without
		/// taking ownership, and the virtual Entries property is read, so a managed override
		/// supplies the answer.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed collection is turned into a Java Set local reference that is returned to
			// the Java caller.
			return global::Android.Runtime.JavaSet<ActionRegistry.Entry>.ToLocalJniHandle (__this.Entries);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='getEntries' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.ICollection<ActionRegistry.Entry> Entries {
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/Set;", "GetGetEntriesHandler")]
			get {
				// Calls getEntries on the Java object by its full name and signature; no arguments
				// are needed, hence null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/Set;", this, null);
				// Wraps the returned Java Set in a JavaSet, which takes over the local reference.
				return global::Android.Runtime.JavaSet<ActionRegistry.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getEntry, named in the Register attribute on GetEntry.
		/// </summary>
		static Delegate GetGetEntry_Ljava_lang_String_Handler ()
		{
			if (cb_getEntry_Ljava_lang_String_ == null)
				cb_getEntry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetEntry_Ljava_lang_String_);
			return cb_getEntry_Ljava_lang_String_;
		}

		static IntPtr n_GetEntry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string; DoNotTransfer leaves the caller's
			// reference alive.
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetEntry (name));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='getEntry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getEntry", "(Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", "GetGetEntry_Ljava_lang_String_Handler")]
		public virtual unsafe ActionRegistry.Entry GetEntry (string name)
		{
			// NewString creates a local reference that the finally block deletes whether or not
			// the Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Argument slots live on the stack only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntry.(Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", this, __args);
				// Maps the returned reference to an Entry peer, handing it the local reference.
				return global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRegistry.Entry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Connector for registerAction(Action, String...), named in the Register attribute on the
		/// matching overload.
		/// </summary>
		static Delegate GetRegisterAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_ == null)
				cb_registerAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_RegisterAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_);
			return cb_registerAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for registerAction with an Action: both arguments are wrapped
		/// without taking ownership, the virtual RegisterAction runs, and the Entry goes back as a
		/// local handle.
		/// </summary>
		static IntPtr n_RegisterAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_names)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var action = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.Action> (native_action, JniHandleOwnership.DoNotTransfer);
			var names = (string[]) JNIEnv.GetArray (native_names, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterAction (action, names));
			// Copies the managed array back into the Java array, so element changes an override
			// makes reach the Java caller; skipped when names came back null.
			if (names != null)
				JNIEnv.CopyArray (names, native_names);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='registerAction' and count(parameter)=2 and parameter[1][@type='com.elnonix.actions.Action'] and parameter[2][@type='java.lang.String...']]"
		[global::Android.Runtime.Register ("registerAction", "(Lcom/elnonix/actions/Action;[Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", "GetRegisterAction_Lcom_elnonix_actions_Action_arrayLjava_lang_String_Handler")]
		public virtual unsafe ActionRegistry.Entry RegisterAction (global::ElnoNix.Actions.Action action, params string[] names)
		{
			// NewArray builds a Java String[] from the params array; for example RegisterAction(a,
			// "x", "y") sends a two-element Java array.
			IntPtr native_names = JNIEnv.NewArray (names);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null action is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [1] = new JniArgumentValue (native_names);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("registerAction.(Lcom/elnonix/actions/Action;[Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", this, __args);
				return global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRegistry.Entry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, Java's array contents are copied back into names so changes Java
				// made to the elements are visible to the caller, and then the local array
				// reference is released; both steps run only for a non-null names.
				if (names != null) {
					JNIEnv.CopyArray (native_names, names);
					JNIEnv.DeleteLocalRef (native_names);
				}
				// KeepAlive keeps the managed wrappers reachable until the Java call returns, so
				// their handles cannot be released while Java is still using them.
				GC.KeepAlive (action);
				GC.KeepAlive (names);
			}
		}

		/// <summary>
		/// Connector for the registerAction overload whose first argument is a Java.Lang.Class.
		/// </summary>
		static Delegate GetRegisterAction_Ljava_lang_Class_arrayLjava_lang_String_Handler ()
		{
			if (cb_registerAction_Ljava_lang_Class_arrayLjava_lang_String_ == null)
				cb_registerAction_Ljava_lang_Class_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_RegisterAction_Ljava_lang_Class_arrayLjava_lang_String_);
			return cb_registerAction_Ljava_lang_Class_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Same path as the Action overload, except the first argument is wrapped as
		/// Java.Lang.Class.
		/// </summary>
		static IntPtr n_RegisterAction_Ljava_lang_Class_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, IntPtr native_names)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			var names = (string[]) JNIEnv.GetArray (native_names, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RegisterAction (clazz, names));
			if (names != null)
				JNIEnv.CopyArray (names, native_names);
			return __ret;
		}

		[global::Android.Runtime.Register ("registerAction", "(Ljava/lang/Class;[Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", "GetRegisterAction_Ljava_lang_Class_arrayLjava_lang_String_Handler")]
		public virtual unsafe ActionRegistry.Entry RegisterAction (global::Java.Lang.Class clazz, params string[] names)
		{
			// Marshalling, copy-back and cleanup match the Action overload; only the first
			// argument differs.
			IntPtr native_names = JNIEnv.NewArray (names);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (clazz == null ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				__args [1] = new JniArgumentValue (native_names);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("registerAction.(Ljava/lang/Class;[Ljava/lang/String;)Lcom/elnonix/actions/ActionRegistry$Entry;", this, __args);
				return global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRegistry.Entry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (names != null) {
					JNIEnv.CopyArray (native_names, names);
					JNIEnv.DeleteLocalRef (native_names);
				}
				GC.KeepAlive (clazz);
				GC.KeepAlive (names);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='registerActions' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		static Delegate GetRegisterActions_Landroid_content_Context_IHandler ()
		{
			// Connector for registerActions, named in the Register attribute on RegisterActions.
			if (cb_registerActions_Landroid_content_Context_I == null)
				cb_registerActions_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_RegisterActions_Landroid_content_Context_I);
			return cb_registerActions_Landroid_content_Context_I;
		}

		/// <summary>
		/// actionsXml arrives as a plain int, so only the context needs wrapping before the virtual
		/// call.
		/// </summary>
		static void n_RegisterActions_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int actionsXml)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RegisterActions (context, actionsXml);
		}

		[global::Android.Runtime.Register ("registerActions", "(Landroid/content/Context;I)V", "GetRegisterActions_Landroid_content_Context_IHandler")]
		public virtual unsafe void RegisterActions (global::Android.Content.Context context, int actionsXml)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The int is passed by value and creates no JNI reference, so the finally block
				// only has to keep context alive.
				__args [1] = new JniArgumentValue (actionsXml);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerActions.(Landroid/content/Context;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='registerDefaultActions' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		static Delegate GetRegisterDefaultActions_Landroid_content_Context_Handler ()
		{
			// Connector for registerDefaultActions.
			if (cb_registerDefaultActions_Landroid_content_Context_ == null)
				cb_registerDefaultActions_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterDefaultActions_Landroid_content_Context_);
			return cb_registerDefaultActions_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed path: wraps the context and calls the virtual RegisterDefaultActions, so
		/// a managed override runs instead of the Java one.
		/// </summary>
		static void n_RegisterDefaultActions_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RegisterDefaultActions (context);
		}

		[global::Android.Runtime.Register ("registerDefaultActions", "(Landroid/content/Context;)V", "GetRegisterDefaultActions_Landroid_content_Context_Handler")]
		public virtual unsafe void RegisterDefaultActions (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a null reference; what Java does with it is decided
				// on the Java side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerDefaultActions.(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Connector for unregisterAction.
		/// </summary>
		static Delegate GetUnregisterAction_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterAction_Ljava_lang_String_ == null)
				cb_unregisterAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterAction_Ljava_lang_String_);
			return cb_unregisterAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path: the name is read into a managed string and passed to the virtual
		/// UnregisterAction.
		/// </summary>
		static void n_UnregisterAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterAction (name);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/method[@name='unregisterAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("unregisterAction", "(Ljava/lang/String;)V", "GetUnregisterAction_Ljava_lang_String_Handler")]
		public virtual unsafe void UnregisterAction (string name)
		{
			// The local string reference is deleted in the finally block after the void call.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterAction.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']"
		[global::Android.Runtime.Register ("com/elnonix/actions/ActionRegistry$Entry", DoNotGenerateAcw=true)]
		public sealed class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Entry's own member table, keyed by the nested Java class name written with '$'.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionRegistry$Entry", typeof (Entry));

			/// <summary>
			/// Wraps the delegate in a FuncPredicate, a Java-visible object, and stores it through
			/// the Predicate setter, which calls Java setPredicate; for example
			/// entry.SetPredicate(args =&gt; true) installs a predicate that returns true.
			/// </summary>
			public void SetPredicate(Func<ActionArguments, bool> predicate)

				=> Predicate = new FuncPredicate(predicate);
			/// <summary>
			/// Declared new to hide the outer ActionRegistry.class_ref with Entry's own class
			/// handle.
			/// </summary>
			internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Internal constructor: outside this assembly, Entry objects are only obtained by
			/// wrapping references returned from Java, such as from GetEntry or RegisterAction.
			/// </summary>
			internal Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']/method[@name='getDefaultAction' and count(parameter)=0]"
			public unsafe global::ElnoNix.Actions.Action DefaultAction {
				// The Register attributes inside Entry have empty connectors, so Entry registers
				// no Java-to-managed callbacks; together with sealed, its members always forward
				// to Java.
				[global::Android.Runtime.Register ("getDefaultAction", "()Lcom/elnonix/actions/Action;", "")]
				get {
					// InvokeAbstractObjectMethod resolves the method on the object's actual Java
					// class.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDefaultAction.()Lcom/elnonix/actions/Action;", this, null);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setDefaultAction", "(Lcom/elnonix/actions/Action;)V", "")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null value is sent to setDefaultAction as a null reference.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeAbstractVoidMethod ("setDefaultAction.(Lcom/elnonix/actions/Action;)V", this, __args);
					} finally {
						GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']/method[@name='getNames' and count(parameter)=0]"
			public unsafe global::System.Collections.Generic.IList<string> Names {
				[global::Android.Runtime.Register ("getNames", "()Ljava/util/List;", "")]
				get {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getNames.()Ljava/util/List;", this, null);
					// The Java List is wrapped as a JavaList<string>, which takes over the local
					// reference.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']/method[@name='getPredicate' and count(parameter)=0]"
			public unsafe global::ElnoNix.Actions.ActionRegistry.IPredicate Predicate {
				[global::Android.Runtime.Register ("getPredicate", "()Lcom/elnonix/actions/ActionRegistry$Predicate;", "")]
				get {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPredicate.()Lcom/elnonix/actions/ActionRegistry$Predicate;", this, null);
					// Because IPredicate's Register attribute names IPredicateInvoker, a Java
					// object that has no managed peer is wrapped in an invoker, while a
					// FuncPredicate set from managed code maps back to its peer.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry.IPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				[global::Android.Runtime.Register ("setPredicate", "(Lcom/elnonix/actions/ActionRegistry$Predicate;)V", "")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						// Passes the predicate's Java handle to setPredicate; null is sent as a
						// null reference.
						_members.InstanceMethods.InvokeAbstractVoidMethod ("setPredicate.(Lcom/elnonix/actions/ActionRegistry$Predicate;)V", this, __args);
					} finally {
						GC.KeepAlive (value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']/method[@name='getActionForSituation' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("getActionForSituation", "(I)Lcom/elnonix/actions/Action;", "")]
			public unsafe global::ElnoNix.Actions.Action GetActionForSituation (int situation)
			{
				// situation is forwarded as a plain int; which values are meaningful is decided by
				// the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (situation);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getActionForSituation.(I)Lcom/elnonix/actions/Action;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry.Entry']/method[@name='setSituationOverride' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.elnonix.actions.Action']]"
			[global::Android.Runtime.Register ("setSituationOverride", "(ILcom/elnonix/actions/Action;)V", "")]
			public unsafe void SetSituationOverride (int situation, global::ElnoNix.Actions.Action action)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (situation);
					// Both the int and the action handle go into one argument array; a null action
					// becomes a null reference.
					__args [1] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setSituationOverride.(ILcom/elnonix/actions/Action;)V", this, __args);
				} finally {
					GC.KeepAlive (action);
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/interface[@name='ActionRegistry.Predicate']"
		[global::Android.Runtime.Register ("com/elnonix/actions/ActionRegistry$Predicate", "", "ElnoNix.Actions.ActionRegistry/IPredicateInvoker")]
		public interface IPredicate : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable {
			/// <summary>
			/// The connector names the handler method on IPredicateInvoker and its assembly, so the
			/// runtime can route Java apply calls to managed implementations.
			/// </summary>
			[global::Android.Runtime.Register ("apply", "(Lcom/elnonix/actions/ActionArguments;)Z", "GetApply_Lcom_elnonix_actions_ActionArguments_Handler:ElnoNix.Actions.ActionRegistry/IPredicateInvoker, PelroFen.Android.Core")]
			bool Apply(global::ElnoNix.Actions.ActionArguments arguments);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionRegistry']/interface[@name='ActionRegistry.Predicate']"
		[global::Android.Runtime.Register ("com/elnonix/actions/ActionRegistry$Predicate", DoNotGenerateAcw=true)]
		internal class IPredicateInvoker : global::Java.Lang.Object, IPredicate {

			/// <summary>
			/// Member table for the Predicate interface; java_class_ref from it is used only by
			/// Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionRegistry$Predicate", typeof (IPredicateInvoker));

			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
			/// <summary>
			/// Global reference to the wrapped object's runtime class, which can be a concrete
			/// implementing class rather than the interface; it serves as ThresholdClass and for
			/// method lookup in Apply.
			/// </summary>
			IntPtr class_ref;

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			protected override IntPtr ThresholdClass => class_ref;

			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Converts a raw handle to an IPredicate through the normal peer lookup.
			/// </summary>
			public static IPredicate GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPredicate> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle that is not a Predicate is
			/// rejected with InvalidCastException before the wrapper takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.actions.ActionRegistry.Predicate"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference and zeroes it, so a repeated Dispose does not
			/// delete it twice; the base call then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPredicateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference; it is promoted to a global one so it
				// outlives the current JNI frame, and the local one is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed apply callback.
			/// </summary>
			static Delegate cb_apply_Lcom_elnonix_actions_ActionArguments_;
		#pragma warning disable 0169
			/// <summary>
			/// Handler named by the Register attribute on IPredicate.Apply; it is created once and
			/// reused.
			/// </summary>
			static Delegate GetApply_Lcom_elnonix_actions_ActionArguments_Handler ()
			{
				if (cb_apply_Lcom_elnonix_actions_ActionArguments_ == null)
					cb_apply_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Apply_Lcom_elnonix_actions_ActionArguments_);
				return cb_apply_Lcom_elnonix_actions_ActionArguments_;
			}

			/// <summary>
			/// Java-to-managed path for apply on a managed implementation such as FuncPredicate:
			/// the peer and the arguments are wrapped without ownership, and the bool result is
			/// returned unchanged.
			/// </summary>
			static bool n_Apply_Lcom_elnonix_actions_ActionArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
			{
				IPredicate __this = global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionRegistry.IPredicate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				ElnoNix.Actions.ActionArguments? arguments = global::Java.Lang.Object.GetObject<ElnoNix.Actions.ActionArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.Apply (arguments);
				return __ret;
			}
		#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, looked up on first Apply against this object's own class and
			/// reused on later calls.
			/// </summary>
			IntPtr id_apply_Lcom_elnonix_actions_ActionArguments_;
			public unsafe bool Apply (global::ElnoNix.Actions.ActionArguments arguments)
			{
				if (id_apply_Lcom_elnonix_actions_ActionArguments_ == IntPtr.Zero)
					id_apply_Lcom_elnonix_actions_ActionArguments_ = JNIEnv.GetMethodID (class_ref, "apply", "(Lcom/elnonix/actions/ActionArguments;)Z");
				// Uses raw JValue and CallBooleanMethod instead of the member table, because the
				// method ID comes from class_ref.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (arguments == null ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				bool __result = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_apply_Lcom_elnonix_actions_ActionArguments_, __args);
				return __result;
			}

		}

		/// <summary>
		/// Adapts a C# delegate to IPredicate; being a Java.Lang.Object, it has a Java handle that
		/// the Predicate setter can pass to setPredicate.
		/// </summary>
		internal class FuncPredicate : global::Java.Lang.Object, ElnoNix.Actions.ActionRegistry.IPredicate
		{
			/// <summary>
			/// Set only in the constructor and nullable, because the constructor does not reject
			/// null.
			/// </summary>
			private Func<ActionArguments, bool>? predicate;
			public FuncPredicate(Func<ActionArguments, bool> predicate)
			{
				this.predicate = predicate;
			}
			public bool Apply(ActionArguments arguments)
			{
				var handled = false;
				// With a null delegate, Apply returns false for every argument.
				if (predicate != null)
				{
					handled = predicate.Invoke(arguments);
				}
				return handled;
			}
		}
	}
}
