using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace ElnoNix.App
{
	/// <summary>
	/// <para>Monitors the state of an Android application. Application and activity state changes can be observed through <see cref="M:ElnoNix.App.IActivityMonitor.AddApplicationListener" /> and <see cref="M:ElnoNix.App.IActivityMonitor.AddActivityListener" />.</para>
	/// </summary>
	/// <java-name>
	/// com/elnonix/app/ActivityMonitor
	/// </java-name>
	[global::Android.Runtime.Register ("com/elnonix/app/ActivityMonitor", "", "ElnoNix.App.IActivityMonitorInvoker")]
	public partial interface IActivityMonitor : global::Android.Runtime.IJavaObject
	{
		/// <summary>
		/// <para>Determines if the application is foregrounded</para>
		/// </summary>
		/// <returns>
		/// <para>True if an activity is in the foreground, otherwise false.</para>
		/// </returns>
		/// <java-name>
		/// isAppForegrounded
		/// </java-name>
		bool IsAppForegrounded {
			// The Register attribute sits on the get accessor, not the property, because it binds
			// the Java getter isAppForegrounded. The signature "()Z" means no arguments and a Java
			// boolean result. The runtime finds the native method by this name and signature
			// together, so both must match the Java side exactly. Renaming the C# property has no
			// effect on that lookup.
			[global::Android.Runtime.Register ("isAppForegrounded", "()Z", "GetIsAppForegroundedHandler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
			get;
		}

		/// <summary>
		/// <para>Gets the top resumed activities, indicating which activities are in the foreground but not paused.</para>
		/// </summary>
		/// <returns>
		/// <para>The top resumed activities</para>
		/// </returns>
		/// <java-name>
		/// getResumedActivities
		/// </java-name>
		global::System.Collections.Generic.IList<global::Android.App.Activity> ResumedActivities {
			// This property and GetResumedActivities(IPredicate) bind the same Java method name,
			// getResumedActivities. Only the JNI signature tells them apart: "()Ljava/util/List;"
			// here and "(Lcom/elnonix/Predicate;)Ljava/util/List;" on the filtered overload. The
			// signature names a raw java.util.List, so the Activity element type exists only on
			// the C# side. Keep each signature paired with the member that has the matching
			// parameter list.
			[global::Android.Runtime.Register ("getResumedActivities", "()Ljava/util/List;", "GetGetResumedActivitiesHandler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
			get;
		}

		/// <summary>
		/// <para>Adds an activity listener.</para>
		/// </summary>
		/// <java-name>
		/// addActivityListener
		/// </java-name>
		[global::Android.Runtime.Register ("addActivityListener", "(Lcom/elnonix/app/ActivityListener;)V", "GetAddActivityListener_Lcom_elnonix_app_ActivityListener_Handler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
		void AddActivityListener (global::ElnoNix.App.IActivityListener listener);

		/// <summary>
		/// <para>Adds an application listener.</para>
		/// </summary>
		/// <java-name>
		/// addApplicationListener
		/// </java-name>
		[global::Android.Runtime.Register ("addApplicationListener", "(Lcom/elnonix/app/ApplicationListener;)V", "GetAddApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
		void AddApplicationListener (global::ElnoNix.App.IApplicationListener listener);

		/// <summary>
		/// <para>Gets the current resumed activities, filtering with the passed-in filter.</para>
		/// </summary>
		/// <returns>
		/// <para>The current resumed activities, filtered</para>
		/// </returns>
		/// <java-name>
		/// getResumedActivities
		/// </java-name>
		[global::Android.Runtime.Register ("getResumedActivities", "(Lcom/elnonix/Predicate;)Ljava/util/List;", "GetGetResumedActivities_Lcom_elnonix_Predicate_Handler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
		global::System.Collections.Generic.IList<global::Android.App.Activity> GetResumedActivities (global::ElnoNix.IPredicate filter);

		/// <summary>
		/// <para>Removes an activity listener, stopping it from receiving further activity state callbacks.</para>
		/// </summary>
		/// <java-name>
		/// removeActivityListener
		/// </java-name>
		[global::Android.Runtime.Register ("removeActivityListener", "(Lcom/elnonix/app/ActivityListener;)V", "GetRemoveActivityListener_Lcom_elnonix_app_ActivityListener_Handler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
		void RemoveActivityListener (global::ElnoNix.App.IActivityListener listener);

		/// <summary>
		/// <para>Removes an application listener, stopping it from receiving further app background/foreground callbacks.</para>
		/// </summary>
		/// <java-name>
		/// removeApplicationListener
		/// </java-name>
		[global::Android.Runtime.Register ("removeApplicationListener", "(Lcom/elnonix/app/ApplicationListener;)V", "GetRemoveApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler:ElnoNix.App.IActivityMonitorInvoker, AirshipBindings.Android.Core")]
		void RemoveApplicationListener (global::ElnoNix.App.IApplicationListener listener);
	}
}
