using Android.Runtime;

namespace ElnoNix.App
{
	/// <summary>
	/// <para>Application state listener used with ActivityMonitor to notify on foreground/background state changes.</para>
	/// </summary>
	/// <java-name>
	/// com/elnonix/app/ApplicationListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/elnonix/app/ApplicationListener", "", "ElnoNix.App.IApplicationListenerInvoker")]
	public partial interface IApplicationListener : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// <para>Called when the application goes to the background.</para>
		/// </summary>
		/// <java-name>
		/// onBackground
		/// </java-name>
		[global::Android.Runtime.Register ("onBackground", "(J)V", "GetOnBackground_JHandler:ElnoNix.App.IApplicationListenerInvoker, AirshipBindings.Android.Core")]
		void OnBackground (long milliseconds);

		/// <summary>
		/// <para>Called when the application goes to the foreground.</para>
		/// </summary>
		/// <java-name>
		/// onForeground
		/// </java-name>
		[global::Android.Runtime.Register ("onForeground", "(J)V", "GetOnForeground_JHandler:ElnoNix.App.IApplicationListenerInvoker, AirshipBindings.Android.Core")]
		void OnForeground (long milliseconds);
	}
}
