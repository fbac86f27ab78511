using Android.Runtime;

namespace ElnoNix.Job
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.job']/interface[@name='Scheduler']"
	[Register ("com/elnonix/job/Scheduler", "", "ElnoNix.Job.ISchedulerInvoker")]
	public partial interface IScheduler : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.job']/interface[@name='Scheduler']/method[@name='schedule' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.job.JobInfo'] and parameter[3][@type='long']]"
		[Register ("schedule", "(Landroid/content/Context;Lcom/elnonix/job/JobInfo;J)V", "GetSchedule_Landroid_content_Context_Lcom_elnonix_job_JobInfo_JHandler:ElnoNix.Job.ISchedulerInvoker, AirshipBindings.Android.Core")]
		void Schedule (global::Android.Content.Context context, global::ElnoNix.Job.JobInfo jobInfo, long delayMs);
		
	}
}
