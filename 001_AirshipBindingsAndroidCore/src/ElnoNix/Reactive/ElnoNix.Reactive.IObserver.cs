using System;
using Android.Runtime;

namespace ElnoNix.Reactive
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Observer']"
	[Register ("com/elnonix/reactive/Observer", "", "ElnoNix.Reactive.IObserverInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IObserver : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Observer']/method[@name='onCompleted' and count(parameter)=0]"
		[Register ("onCompleted", "()V", "GetOnCompletedHandler:ElnoNix.Reactive.IObserverInvoker, AirshipBindings.Android.Core")]
		void OnCompleted ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Observer']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:ElnoNix.Reactive.IObserverInvoker, AirshipBindings.Android.Core")]
		void OnError (Java.Lang.Exception e);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.reactive']/interface[@name='Observer']/method[@name='onNext' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onNext", "(Ljava/lang/Object;)V", "GetOnNext_Ljava_lang_Object_Handler:ElnoNix.Reactive.IObserverInvoker, AirshipBindings.Android.Core")]
		void OnNext (Java.Lang.Object value);
		
	}
}
