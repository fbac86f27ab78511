/*
 * Wraps the Java analytics event recorded when a push message arrives, as a subclass of the bound
 * Event type. The public constructors create a new Java instance from a PushMessage and,
 * optionally, a NotificationChannelCompat. The protected constructor wraps a Java object that
 * already exists. The EventData and Type overrides read their values from this class's own Java
 * implementation through the shared _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='PushArrivedEvent']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/PushArrivedEvent", DoNotGenerateAcw=true)]
	public class PushArrivedEvent : global::ElnoNix.Analytics.Event
	{
		/// <summary>
		/// Binds this type to its Java class. Constructor signatures and getter ids are looked up
		/// through this table, not through the table of the base Event binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/PushArrivedEvent", typeof (PushArrivedEvent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overriding these members makes lookups for this instance use PushArrivedEvent's table.
		/// The threshold pair marks where this binding's Java class sits for instances of managed
		/// subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java event. transfer decides whether the wrapper
		/// owns the given reference.
		/// </summary>
		protected PushArrivedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='PushArrivedEvent']/constructor[@name='PushArrivedEvent' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushMessage']]"

		[Register (".ctor", "(Lcom/elnonix/push/PushMessage;)V", "")]
		public unsafe PushArrivedEvent (global::ElnoNix.Push.PushMessage message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the object is being activated for a Java instance that already exists, its
			// handle is set before this constructor body runs. Returning here stops a second Java
			// instance from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is passed to Java as a null reference instead of failing in C#.
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				// StartCreateInstance allocates the Java object for the runtime type, which for a
				// managed subclass is that subclass's Java class rather than PushArrivedEvent.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/push/PushMessage;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// any calls the constructor makes back into managed code can find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This signature must match the one given to StartCreateInstance and to the
				// Register attribute.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/push/PushMessage;)V", this, __args);
			} finally {
				// Keeps the message wrapper alive until construction is finished, so its handle
				// stays valid for the whole JNI call.
				global::System.GC.KeepAlive (message);
			}
		}

		/// <summary>
		/// The two-argument constructor follows the same create, bind, construct order. Either
		/// argument may be null and reaches Java as a null reference, and both wrappers are kept
		/// alive until the end.
		/// </summary>
		[Register (".ctor", "(Lcom/elnonix/push/PushMessage;Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", "")]
		public unsafe PushArrivedEvent (global::ElnoNix.Push.PushMessage message, global::ElnoNix.Push.Notifications.NotificationChannelCompat notificationChannel)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				__args [1] = new JniArgumentValue (notificationChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationChannel).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/push/PushMessage;Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/push/PushMessage;Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (message);
				global::System.GC.KeepAlive (notificationChannel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='PushArrivedEvent']/method[@name='getEventData' and count(parameter)=0]"
		public override unsafe global::ElnoNix.Json.JsonMap EventData {
			[Register ("getEventData", "()Lcom/elnonix/json/JsonMap;", "")]
			get {
				const string __id = "getEventData.()Lcom/elnonix/json/JsonMap;";
				try {
					// The non-virtual invoke calls PushArrivedEvent's own Java getEventData, not
					// an override in some further subclass.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='PushArrivedEvent']/method[@name='getType' and count(parameter)=0]"
		public override unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString converts the returned Java string and releases its local
					// reference. A null result from Java gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
