/*
 * Exposes the enabled flag of a Java component to managed code, reading and writing it through JNI
 * calls on the wrapped object. Only the protected handle constructor exists, so instances come
 * from Java and are wrapped rather than created here. A managed subclass that overrides Enabled is
 * reached from Java through the n_IsEnabled and n_SetEnabled_Z callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {
	[Register ("com/elnonix/ChannelCapture", DoNotGenerateAcw = true)]
	public class ChannelCapture : global::ElnoNix.AirshipComponent {
		/// <summary>
		/// Method table for this Java class, kept separate from the base component's table so that
		/// these lookups resolve against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/ChannelCapture", typeof (ChannelCapture));

		private static System.Delegate? cb_isEnabled;
		private static System.Delegate? cb_setEnabled_Z;
		internal static nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		protected ChannelCapture (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		private static global::System.Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		private static bool n_IsEnabled (nint jnienv, nint native__this)
		{
			// Java calls this only when the Enabled getter is overridden. It finds the managed
			// peer without taking Java's reference and returns the flag directly, since a bool
			// needs no conversion.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.ChannelCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Enabled;
		}

		private static global::System.Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		private static void n_SetEnabled_Z (nint jnienv, nint native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.ChannelCapture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's boolean arrives already converted, so the managed setter receives it as is.
			__this.Enabled = enabled;
		}

		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='ChannelCapture']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
			
				try {
					// Virtual call, so a Java subclass's isEnabled answers. A managed override
					// that calls base reaches Java without looping back into itself.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
	
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='ChannelCapture']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new value is passed as the single JNI boolean argument of setEnabled.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
