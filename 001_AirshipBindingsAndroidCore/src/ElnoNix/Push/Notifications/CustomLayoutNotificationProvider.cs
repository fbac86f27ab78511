/*
 * Exposes a Java notification provider class to C# as a managed peer that is a subclass of the
 * base provider and is constructed with a context, config options and an int layout id. The
 * constructor creates the Java object through JNI unless a handle is already attached.
 * OnBindContentView calls the Java method onBindContentView. When Java calls onBindContentView on
 * an instance whose C# type overrides it, the registered handler routes the call through
 * n_OnBindContentView into the managed override. Both directions use the one _members table for
 * the Java class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;


namespace ElnoNix.Push.Notifications {
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/CustomLayoutNotificationProvider", DoNotGenerateAcw=true)]
	public class CustomLayoutNotificationProvider : global::ElnoNix.Push.Notifications.AirshipNotificationProvider {
		/// <summary>
		/// Binds JNI member lookups to this Java class name and this C# type; the properties, the
		/// constructor and the method call below all take the class handle and method ids from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/CustomLayoutNotificationProvider", typeof (CustomLayoutNotificationProvider));

		/// <summary>
		/// Class handle for this Java class; `new` hides the same-named static inherited from the
		/// base type, so code in this type resolves to this class rather than the parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and C# type this
		/// binding belongs to, which it uses to choose between virtual and class-specific dispatch.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of the
		/// reference it is given.
		/// </summary>
		protected CustomLayoutNotificationProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='CustomLayoutNotificationProvider']/constructor[@name='CustomLayoutNotificationProvider' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.AirshipConfigOptions'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;I)V", "")]
		public unsafe CustomLayoutNotificationProvider (global::Android.Content.Context? context, global::ElnoNix.AirshipConfigOptions? configOptions, int layoutId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object already exists and another one must
			// not be created for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three arguments live on the stack only for this call; a null context or
				// options object is passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configOptions).Handle);
				__args [2] = new JniArgumentValue (layoutId);
				// Creation runs in this order: StartCreateInstance makes the object for the
				// runtime type, SetHandle binds it to this peer, and FinishCreateInstance
				// completes construction. The handle is therefore bound before construction
				// finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;I)V", GetType (), __args);
				// The peer takes over the local reference returned by the start step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;I)V", this, __args);
			} finally {
				// Keeps both arguments alive until Java has finished with their handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (configOptions);
			}
		}

		/// <summary>
		/// Delegate cache, filled on the first lookup by the handler below and reused afterwards.
		/// </summary>
		static Delegate? cb_onBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnBindContentView; the runtime asks it for the native
		/// callback when a C# subclass overrides that method.
		/// </summary>
		static Delegate GetOnBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		static void n_OnBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentView, IntPtr native_arguments)
		{
			// Maps the Java receiver and both arguments to peers without taking ownership of the
			// references Java passed, then runs the managed override.
			global::ElnoNix.Push.Notifications.CustomLayoutNotificationProvider? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.CustomLayoutNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.RemoteViews? contentView = global::Java.Lang.Object.GetObject<global::Android.Widget.RemoteViews> (native_contentView, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBindContentView (contentView, arguments);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='CustomLayoutNotificationProvider']/method[@name='onBindContentView' and count(parameter)=2 and parameter[1][@type='android.widget.RemoteViews'] and parameter[2][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[Register ("onBindContentView", "(Landroid/widget/RemoteViews;Lcom/elnonix/push/notifications/NotificationArguments;)V", "GetOnBindContentView_Landroid_widget_RemoteViews_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		protected virtual unsafe void OnBindContentView (global::Android.Widget.RemoteViews? contentView, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((contentView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentView).Handle);
				__args [1] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// The key pairs the Java method name with its JNI signature; going through
				// _members lets the runtime pick virtual or class-specific dispatch for this
				// instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBindContentView.(Landroid/widget/RemoteViews;Lcom/elnonix/push/notifications/NotificationArguments;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (contentView);
				global::System.GC.KeepAlive (arguments);
			}
		}

	}
}
