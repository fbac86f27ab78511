/*
 * Represents a Java ScopedSubscriptionListEditor that reaches managed code without a more specific
 * managed type, so that the base type's protected OnApply still runs Java code. The runtime builds
 * it from an existing handle. OnApply converts the managed mutation list into a Java list
 * reference and calls Java's onApply through the shared _members table. It then deletes that
 * temporary reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Com.Elnonix.Contacts;
using Java.Interop;


namespace Com.Elnonix.Contacts {

	[global::Android.Runtime.Register ("com/elnonix/contacts/ScopedSubscriptionListEditor", DoNotGenerateAcw=true)]
	internal partial class ScopedSubscriptionListEditorInvoker : global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor {

		public ScopedSubscriptionListEditorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the Java type name and registered with the invoker type, so the onApply lookup
		/// resolves against the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ScopedSubscriptionListEditor", typeof (ScopedSubscriptionListEditorInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/interface[@name='ScopedSubscriptionListEditor']/method[@name='onApply' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.contacts.ScopedSubscriptionListMutation&gt;']]"
		[Register ("onApply", "(Ljava/util/List;)V", "GetOnApply_Ljava_util_List_Handler")]
		protected override unsafe void OnApply (global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>? mutations)
		{
			// A null list is passed to Java as null. The local reference made here is deleted in
			// the finally block whether or not the Java call throws.
			var native_mutations = global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.ToLocalJniHandle (mutations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mutations);
				// Dispatches virtually to whatever onApply the Java object implements.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onApply.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mutations);
				// Keeps the managed list reachable until Java has returned.
				GC.KeepAlive (mutations);
			}
		}

	}
}
