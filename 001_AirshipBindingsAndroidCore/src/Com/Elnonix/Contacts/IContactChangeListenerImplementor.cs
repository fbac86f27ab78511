/*
 * Managed object backed by its own Java class. Each Java call to OnContactChanged becomes an
 * EventHandler invocation with the stored sender and a new empty EventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Contacts
{
	[global::Android.Runtime.Register ("mono/com/elnonix/contacts/ContactChangeListenerImplementor")]
	internal sealed class IContactChangeListenerImplementor : global::Java.Lang.Object, IContactChangeListener {
		object sender;

		public IContactChangeListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/contacts/ContactChangeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler? Handler;
		public void OnContactChanged () {
			// Reading the field once means a handler removed between the check and the call is not
			// read as null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (IContactChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
