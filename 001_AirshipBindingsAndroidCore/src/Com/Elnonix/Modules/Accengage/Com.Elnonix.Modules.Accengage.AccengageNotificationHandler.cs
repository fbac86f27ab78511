/*
 * Wraps a Java object, known only through the interface it implements, so managed code can read
 * its notification provider. It also lets Java call the same getter on a managed implementation.
 * The constructor first checks the object's Java type, then holds a global reference to the
 * object's runtime class. The getter looks up its Java method on that class once, caches the ID,
 * and calls it. Dispose releases the class reference. The static callback path runs the other way,
 * turning a Java call into a read of the managed property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Modules.Accengage {

	[global::Android.Runtime.Register ("com/elnonix/modules/accengage/AccengageNotificationHandler", DoNotGenerateAcw=true)]
	internal class IAccengageNotificationHandlerInvoker : global::Java.Lang.Object, global::Com.Elnonix.Modules.Accengage.IAccengageNotificationHandler {
		/// <summary>
		/// class_ref is a global reference to the wrapped object's runtime class. It is set in the
		/// constructor, released in Dispose, and used for every method ID lookup.
		/// </summary>
		IntPtr class_ref;		public static new IAccengageNotificationHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Accengage.IAccengageNotificationHandler> (handle, transfer);
		}
		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a Java object that is not
		/// an instance of the interface is rejected with InvalidCastException and never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.modules.accengage.AccengageNotificationHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete keeps a repeated Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAccengageNotificationHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid during the current
			// native call. Promoting it to a global reference lets it outlive the constructor, and
			// the local one is then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getNotificationProvider;
		static Delegate GetGetNotificationProviderHandler ()
		{
			// The delegate is built on first use and kept in a static field, so every instance
			// shares one.
			if (cb_getNotificationProvider is null)
				cb_getNotificationProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationProvider);
			return cb_getNotificationProvider;
		}

		static IntPtr n_GetNotificationProvider (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling Java frame and
			// the managed peer must not free it. The value returned to Java is a fresh local
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Accengage.IAccengageNotificationHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NotificationProvider);
		}

		IntPtr id_getNotificationProvider;
		public unsafe global::ElnoNix.Push.Notifications.INotificationProvider NotificationProvider {
			get {
				// The method ID is resolved once per wrapper, on the first read; zero means it has
				// not been looked up yet.
				if (id_getNotificationProvider == IntPtr.Zero)
					id_getNotificationProvider = JNIEnv.GetMethodID (class_ref, "getNotificationProvider", "()Lcom/elnonix/push/notifications/NotificationProvider;");
				// CallObjectMethod returns a local reference, and TransferLocalRef lets GetObject
				// take it over and release it.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (JNIEnv.CallObjectMethod  (Handle, id_getNotificationProvider), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds the Java interface name to this type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this field.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/modules/accengage/AccengageNotificationHandler", typeof (IAccengageNotificationHandlerInvoker));
	}
}
