using System;
using Android.Runtime;

namespace ElnoNix.Reactive
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Supplier']"
	[Register ("com/elnonix/reactive/Supplier", "", "ElnoNix.Reactive.ISupplierInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface ISupplier : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Supplier']/method[@name='apply' and count(parameter)=0]"
		[Register ("apply", "()Ljava/lang/Object;", "GetApplyHandler:ElnoNix.Reactive.ISupplierInvoker, AirshipBindings.Android.Core")]
		Java.Lang.Object Apply ();
		
	}
}
