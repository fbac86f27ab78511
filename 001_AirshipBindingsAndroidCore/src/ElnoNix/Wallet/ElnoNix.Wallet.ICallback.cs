using Android.Runtime;

namespace ElnoNix.Wallet
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.wallet']/interface[@name='Callback']"
	[Register ("com/elnonix/wallet/Callback", "", "ElnoNix.Wallet.ICallbackInvoker")]
	public partial interface ICallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/interface[@name='Callback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onError", "(I)V", "GetOnError_IHandler:ElnoNix.Wallet.ICallbackInvoker, AirshipBindings.Android.Core")]
		void OnError (int errorCode);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.wallet']/interface[@name='Callback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='com.elnonix.wallet.Pass']]"
		[Register ("onResult", "(Lcom/elnonix/wallet/Pass;)V", "GetOnResult_Lcom_elnonix_wallet_Pass_Handler:ElnoNix.Wallet.ICallbackInvoker, AirshipBindings.Android.Core")]
		void OnResult (ElnoNix.Wallet.Pass pass);
		
	}
}
