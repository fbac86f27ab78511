using Android.Runtime;

namespace ElnoNix.Actions
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.actions']/interface[@name='ActionRunRequestExtender']"
	[Register ("com/elnonix/actions/ActionRunRequestExtender", "", "ElnoNix.Actions.IActionRunRequestExtenderInvoker")]
	public partial interface IActionRunRequestExtender : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/interface[@name='ActionRunRequestExtender']/method[@name='extend' and count(parameter)=1 and parameter[1][@type='com.elnonix.actions.ActionRunRequest']]"
		[Register ("extend", "(Lcom/elnonix/actions/ActionRunRequest;)Lcom/elnonix/actions/ActionRunRequest;", "GetExtend_Lcom_elnonix_actions_ActionRunRequest_Handler:ElnoNix.Actions.IActionRunRequestExtenderInvoker, AirshipBindings.Android.Core")]
		ElnoNix.Actions.ActionRunRequest Extend (ElnoNix.Actions.ActionRunRequest request);
		
	}
}
