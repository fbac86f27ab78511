/*
 * Lets managed code wrap a Java AttributeEditor instance, since the abstract class itself can't be
 * constructed: it only adopts an existing handle, and it implements OnApply by invoking the Java
 * onApply through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {
	[global::Android.Runtime.Register ("com/elnonix/channel/AttributeEditor", DoNotGenerateAcw=true)]
	internal class AttributeEditorInvoker : AttributeEditor {
		public AttributeEditorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker's own type, so method lookups and ThresholdType describe this class
		/// rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AttributeEditor", typeof (AttributeEditorInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='AttributeEditor']/method[@name='onApply' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.channel.AttributeMutation&gt;']]"
		[global::Android.Runtime.Register ("onApply", "(Ljava/util/List;)V", "GetOnApply_Ljava_util_List_Handler")]
		protected override unsafe void OnApply (global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? collapsedMutations)
		{
			const string __id = "onApply.(Ljava/util/List;)V";
			// Builds a local Java list from the managed list. It is deleted in finally, and
			// KeepAlive keeps the managed list reachable through the call.
			IntPtr native_collapsedMutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.ToLocalJniHandle (collapsedMutations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collapsedMutations);
				// Abstract dispatch runs whichever Java class implements onApply for this object.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collapsedMutations);
				global::System.GC.KeepAlive (collapsedMutations);
			}
		}
	}
}
