/*
 * Carries the two values of a Java onEventAdded callback, the event and its session id, to managed
 * Event handlers. Both are fixed at construction, and nothing here rejects null.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace ElnoNix.Analytics {
	public partial class AnalyticsClass {
		public class EventEventArgs : global::System.EventArgs {
			public EventEventArgs (global::ElnoNix.Analytics.Event e, string sessionId) : base ()
			{
				this.e = e;
				this.sessionId = sessionId;
			}

			global::ElnoNix.Analytics.Event e;
			public global::ElnoNix.Analytics.Event Event {
				get { return e; }
			}
	
			string sessionId;
			public string SessionId {
				get { return sessionId; }
			}
		}
	}
}
