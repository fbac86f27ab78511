using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions {

	public partial class ActionResult {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.actions']/interface[@name='ActionResult.Status']"
		[Register ("com/elnonix/actions/ActionResult$Status", "", "ElnoNix.Actions.ActionResult/IStatusInvoker")]
		public partial interface IStatus : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
