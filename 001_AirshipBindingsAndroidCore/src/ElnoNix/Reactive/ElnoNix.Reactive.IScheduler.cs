using Android.Runtime;

namespace ElnoNix.Reactive
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Scheduler']"
	[Register ("com/elnonix/reactive/Scheduler", "", "ElnoNix.Reactive.ISchedulerInvoker")]
	public partial interface IScheduler : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Scheduler']/method[@name='schedule' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("schedule", "(Ljava/lang/Runnable;)Lcom/elnonix/reactive/Subscription;", "GetSchedule_Ljava_lang_Runnable_Handler:ElnoNix.Reactive.ISchedulerInvoker, AirshipBindings.Android.Core")]
		ElnoNix.Reactive.Subscription Schedule (Java.Lang.IRunnable runnable);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Scheduler']/method[@name='schedule' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Runnable']]"
		[Register ("schedule", "(JLjava/lang/Runnable;)Lcom/elnonix/reactive/Subscription;", "GetSchedule_JLjava_lang_Runnable_Handler:ElnoNix.Reactive.ISchedulerInvoker, AirshipBindings.Android.Core")]
		ElnoNix.Reactive.Subscription Schedule (long delayTimeMs, Java.Lang.IRunnable runnable);
		
	}
}
