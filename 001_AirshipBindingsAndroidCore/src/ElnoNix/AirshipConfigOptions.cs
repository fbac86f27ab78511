/*
 * Binds the Java AirshipConfigOptions class and its nested Builder. Managed code creates a Builder
 * and chains setters; each setter calls the matching Java setter and wraps the builder Java
 * returns. Build then returns the Java-built options as an AirshipConfigOptions peer. The options
 * class here has no public constructor or bound members, only the peer lookup data.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions']"
	[global::Android.Runtime.Register ("com/elnonix/AirshipConfigOptions", DoNotGenerateAcw=true)]
	public partial class AirshipConfigOptions : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/AirshipConfigOptions$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested Java class, named with its $ form, needs its own lookup separate from the
			/// outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/AirshipConfigOptions$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps a Builder that already exists in Java, for example the one a setter returns.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/constructor[@name='AirshipConfigOptions.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A nonzero handle here means the peer is being activated for a Java object that
				// already exists, so no second Java object is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java object for the runtime type and sets the handle before
				// FinishCreateInstance completes construction with the "()V" constructor. This way
				// the wrapper owns the new local reference throughout.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/method[@name='setInProduction' and count(parameter)=1]"
			[Register ("setInProduction", "(Z)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public unsafe global::ElnoNix.AirshipConfigOptions.Builder? SetInProduction (bool inProduction)
			{
				const string __id = "setInProduction.(Z)Lcom/elnonix/AirshipConfigOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed to Java as a jboolean.
				__args [0] = new JniArgumentValue (inProduction);
				// Nonvirtual dispatch is enough because Builder is sealed, so no managed subclass
				// can override the setter.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps whatever builder Java returns and takes over its local reference, which is
				// what allows chained calls.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/method[@name='setProductionAppKey' and count(parameter)=1]"
			[Register ("setProductionAppKey", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public unsafe global::ElnoNix.AirshipConfigOptions.Builder? SetProductionAppKey (string? appKey)
			{
				const string __id = "setProductionAppKey.(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;";
				// Copies the managed string into a new Java string. The finally block deletes that
				// local reference even if the Java call throws.
				IntPtr native_appKey = JNIEnv.NewString (appKey);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appKey);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Local references are limited per JNI frame, so many setter calls without
					// this delete could exhaust them.
					JNIEnv.DeleteLocalRef (native_appKey);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/method[@name='setProductionAppSecret' and count(parameter)=1]"
			[Register ("setProductionAppSecret", "(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public unsafe global::ElnoNix.AirshipConfigOptions.Builder? SetProductionAppSecret (string? appSecret)
			{
				const string __id = "setProductionAppSecret.(Ljava/lang/String;)Lcom/elnonix/AirshipConfigOptions$Builder;";
				// Same copy-then-release pattern as SetProductionAppKey, applied to appSecret.
				IntPtr native_appSecret = JNIEnv.NewString (appSecret);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appSecret);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_appSecret);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/method[@name='setNotificationIcon' and count(parameter)=1]"
			[Register ("setNotificationIcon", "(I)Lcom/elnonix/AirshipConfigOptions$Builder;", "")]
			public unsafe global::ElnoNix.AirshipConfigOptions.Builder? SetNotificationIcon (int notificationIcon)
			{
				const string __id = "setNotificationIcon.(I)Lcom/elnonix/AirshipConfigOptions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int reaches Java unchanged as a jint.
				__args [0] = new JniArgumentValue (notificationIcon);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipConfigOptions.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/AirshipConfigOptions;", "")]
			public unsafe global::ElnoNix.AirshipConfigOptions? Build ()
			{
				const string __id = "build.()Lcom/elnonix/AirshipConfigOptions;";
				// The argument pointer is null because build takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The options come back as a local reference that the new wrapper takes over.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used only by the outer class members. Builder keeps its own _members for its nested Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/AirshipConfigOptions", typeof (AirshipConfigOptions));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Protected, so subclasses and the runtime can wrap existing Java options. In this code,
		/// managed callers get an instance from Builder.Build.
		/// </summary>
		protected AirshipConfigOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
