/*
 * Binds the Java analytics Event class and makes its eventData and type getters callable and
 * overridable from managed code. Reading EventData or Type calls the Java getter. When Java calls
 * either getter on a managed subclass, a cached connector delegate routes it to n_GetEventData or
 * n_GetType. Those read the managed property and convert the result back into a Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Event']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/Event", DoNotGenerateAcw=true)]
	public partial class Event : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/Event", typeof (Event));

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

		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static so the delegate is built once and stays referenced while Java can still call it.
		/// </summary>
		static Delegate? cb_getEventData;
#pragma warning disable 0169
		static Delegate GetGetEventDataHandler ()
		{
			if (cb_getEventData == null)
				cb_getEventData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEventData);
			return cb_getEventData;
		}

		static IntPtr n_GetEventData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this reference belongs to the Java caller and not to the
			// wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the map for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.EventData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Event']/method[@name='getEventData' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Json.JsonMap? EventData {
			[Register ("getEventData", "()Lcom/elnonix/json/JsonMap;", "GetGetEventDataHandler")] get {
				const string __id = "getEventData.()Lcom/elnonix/json/JsonMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned map's local reference to the new wrapper.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.Event> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed string into a new Java string, whose local reference is the
			// return value Java receives.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='Event']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe string? Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")] get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and frees its local reference, as
				// TransferLocalRef directs.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
