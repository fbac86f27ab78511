/*
 * Exposes the sealed Java class com/elnonix/PreferenceDataDao_Impl, a subclass of
 * PreferenceDataDao, to C#. Each override calls out to the Java method of the same name: it packs
 * arguments into JniArgumentValue slots, invokes through this class's _members and wraps any
 * returned local reference with TransferLocalRef. Java strings made for key arguments are freed in
 * finally blocks. Every Register attribute here has an empty handler name, so these members call
 * out to Java only.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']"
	[global::Android.Runtime.Register ("com/elnonix/PreferenceDataDao_Impl", DoNotGenerateAcw=true)]
	public sealed class PreferenceDataDao_Impl : global::ElnoNix.PreferenceDataDao {
		/// <summary>
		/// Keyed to PreferenceDataDao_Impl, so ids and ThresholdClass resolve against that Java
		/// class rather than the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/PreferenceDataDao_Impl", typeof (PreferenceDataDao_Impl));

		/// <summary>
		/// Hides the base class_ref so code in this class gets the PreferenceDataDao_Impl class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, and the class has no public constructor, so instances come only from wrapping
		/// existing Java references.
		/// </summary>
		internal PreferenceDataDao_Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe override global::System.Collections.Generic.IList<global::ElnoNix.PreferenceData> Preferences {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='getPreferences' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferences", "()Ljava/util/List;", "")]
			get {
				const string __id = "getPreferences.()Ljava/util/List;";
				// Returns a local reference to the Java list, which the next line takes ownership
				// of.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::ElnoNix.PreferenceData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, so it calls the static Java method getRequiredConverters through StaticMethods
		/// and needs no instance or handle.
		/// </summary>
		public static unsafe global::System.Collections.Generic.IList<global::Java.Lang.Class> RequiredConverters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='getRequiredConverters' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequiredConverters", "()Ljava/util/List;", "")]
			get {
				const string __id = "getRequiredConverters.()Ljava/util/List;";
				// Passes null arguments because the static Java method takes none.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned reference as a list of Java Class objects and takes ownership
				// of it.
				return global::Android.Runtime.JavaList<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "")]
		public unsafe override void Delete (string key)
		{
			// This Java string belongs to the method and is released in finally whether or not the
			// call succeeds.
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			const string __id = "delete.(Ljava/lang/String;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='deleteAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAll", "()V", "")]
		public unsafe override void DeleteAll ()
		{
			const string __id = "deleteAll.()V";
			// No arguments are needed, so null is passed for the argument array.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='queryKeys' and count(parameter)=0]"
		[global::Android.Runtime.Register ("queryKeys", "()Ljava/util/List;", "")]
		public unsafe override global::System.Collections.Generic.IList<string> QueryKeys ()
		{
			const string __id = "queryKeys.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned Java list reference is owned by the managed wrapper from here on.
			return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='queryValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("queryValue", "(Ljava/lang/String;)Lcom/elnonix/PreferenceData;", "")]
		public unsafe override global::ElnoNix.PreferenceData QueryValue (string key)
		{
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			const string __id = "queryValue.(Ljava/lang/String;)Lcom/elnonix/PreferenceData;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				// Runs the Java queryValue with the key string as its only argument.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Takes ownership of the returned reference as a PreferenceData; native_key is
				// released after this in finally.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao_Impl']/method[@name='upsert' and count(parameter)=1 and parameter[1][@type='com.elnonix.PreferenceData']]"
		[global::Android.Runtime.Register ("upsert", "(Lcom/elnonix/PreferenceData;)V", "")]
		public unsafe override void Upsert (global::ElnoNix.PreferenceData entity)
		{
			const string __id = "upsert.(Lcom/elnonix/PreferenceData;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null entity reaches Java as null; otherwise the entity's existing handle is
				// passed, and nothing new is created that must be freed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((entity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps entity alive until the Java call returns, so its handle is not released
				// while still in use.
				global::System.GC.KeepAlive (entity);
			}
		}
	}
}
