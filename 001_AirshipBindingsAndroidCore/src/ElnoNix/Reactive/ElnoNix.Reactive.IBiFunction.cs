using System;
using Android.Runtime;

namespace ElnoNix.Reactive
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='BiFunction']"
	[Register ("com/elnonix/reactive/BiFunction", "", "ElnoNix.Reactive.IBiFunctionInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "U", "R"})]
	public partial interface IBiFunction : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='BiFunction']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='T'] and parameter[2][@type='U']]"
		[Register ("apply", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Ljava_lang_Object_Handler:ElnoNix.Reactive.IBiFunctionInvoker, AirshipBindings.Android.Core")]
		Java.Lang.Object Apply (Java.Lang.Object t, Java.Lang.Object u);
		
	}
}
