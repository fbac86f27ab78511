using System;
using Android.Runtime;

namespace ElnoNix.Reactive
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Function']"
	[Register ("com/elnonix/reactive/Function", "", "ElnoNix.Reactive.IFunctionInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "R"})]
	public partial interface IFunction : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Function']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("apply", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Handler:ElnoNix.Reactive.IFunctionInvoker, AirshipBindings.Android.Core")]
		Java.Lang.Object Apply (Java.Lang.Object v);
		
	}
}
