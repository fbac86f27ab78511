/*
 * Wraps an existing Java TagEditor object so that managed code can call its onApply method. The
 * class has one constructor, and it takes a handle and an ownership flag, so it adopts a Java
 * object that already exists and never creates one. OnApply turns the two managed string
 * collections into local Java set references and calls the Java method by name and signature
 * through the shared _members table. It then releases those references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using ElnoNix;

namespace ElnoNix.Channel {
	[global::Android.Runtime.Register ("com/elnonix/channel/TagEditor", DoNotGenerateAcw=true)]
	internal class TagEditorInvoker : global::ElnoNix.Channel.TagEditor {
		/// <summary>
		/// Bound to the Java class by name. Every method lookup made below goes through this one
		/// static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/TagEditor", typeof (TagEditorInvoker));

		public TagEditorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("onApply", "(ZLjava/util/Set;Ljava/util/Set;)V", "GetOnApply_ZLjava_util_Set_Ljava_util_Set_Handler")]
		protected override unsafe void OnApply (bool clear, global::System.Collections.Generic.ICollection<string>? tagsToAdd, global::System.Collections.Generic.ICollection<string>? tagsToRemove)
		{
			global::System.IntPtr native_tagsToAdd = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tagsToAdd);
			global::System.IntPtr native_tagsToRemove = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (tagsToRemove);
			try {
				// The three slots follow the JNI signature in order: the boolean clear flag, then
				// the set of tags to add, then the set of tags to remove.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (clear);
				__args [1] = new JniArgumentValue (native_tagsToAdd);
				__args [2] = new JniArgumentValue (native_tagsToRemove);
				// The call is made as an abstract method call, so the implementation comes from
				// the Java object's own class.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onApply.(ZLjava/util/Set;Ljava/util/Set;)V", this, __args);
			} finally {
				// The finally block frees the local references even if the Java call throws.
				// KeepAlive keeps both managed collections reachable until the call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagsToAdd);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagsToRemove);
				global::System.GC.KeepAlive (tagsToAdd);
				global::System.GC.KeepAlive (tagsToRemove);
			}
		}

	}
}
