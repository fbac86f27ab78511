/*
 * Turns Java conflict callbacks into a managed event. The implementor is backed by its own Java
 * class, and each OnConflict call wraps the contact data and user id in ContactConflictEventArgs
 * for the current Handler, passing the sender given at construction.
 */
namespace Com.Elnonix.Contacts {

	using System;
	using Android.Runtime;

	[global::Android.Runtime.Register ("mono/com/elnonix/contacts/ContactConflictListenerImplementor")]
	internal sealed class IContactConflictListenerImplementor : global::Java.Lang.Object, IContactConflictListener {

		object sender;

		/// <summary>
		/// StartCreateInstance makes the Java object and the base adopts that local reference.
		/// FinishCreateInstance then runs the no-argument Java constructor once the managed peer
		/// has its handle.
		/// </summary>
		public IContactConflictListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/contacts/ContactConflictListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		public EventHandler<ContactConflictEventArgs>? Handler;
	
		public void OnConflict (Com.Elnonix.Contacts.ContactData anonymousContactData, string namedUserId)
		{
			// Copying the field before the null check means a handler removed in between is not
			// called as null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ContactConflictEventArgs (anonymousContactData, namedUserId));
		}

		/// <summary>
		/// True when no handler remains attached.
		/// </summary>
		internal static bool __IsEmpty (IContactConflictListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	/// <summary>
	/// Read-only carrier for the two values a conflict callback delivers; both are set only in the
	/// constructor.
	/// </summary>
	public class ContactConflictEventArgs : global::System.EventArgs {

		public ContactConflictEventArgs (Com.Elnonix.Contacts.ContactData anonymousContactData, string namedUserId)
		{
			this.anonymousContactData = anonymousContactData;
			this.namedUserId = namedUserId;
		}

		Com.Elnonix.Contacts.ContactData? anonymousContactData;
		public Com.Elnonix.Contacts.ContactData? AnonymousContactData {
			get { return anonymousContactData; }
		}

		string? namedUserId;
		public string? NamedUserId {
			get { return namedUserId; }
		}
	}
}
