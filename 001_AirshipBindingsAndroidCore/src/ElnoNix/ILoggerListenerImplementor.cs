/*
 * Creates a Java object of the class mono/com/elnonix/LoggerListenerImplementor through its
 * no-argument constructor and keeps the given sender on the managed side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {

	[global::Android.Runtime.Register ("mono/com/elnonix/LoggerListenerImplementor")]
	internal sealed class ILoggerListenerImplementor : global::Java.Lang.Object {
		object sender;

		public ILoggerListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/LoggerListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor on the handle that StartCreateInstance allocated.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
	}
}
