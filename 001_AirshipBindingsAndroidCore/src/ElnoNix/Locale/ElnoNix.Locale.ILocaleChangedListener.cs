using Android.Runtime;

namespace ElnoNix.Locale
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.locale']/interface[@name='LocaleChangedListener']"
	[Register ("com/elnonix/locale/LocaleChangedListener", "", "ElnoNix.Locale.ILocaleChangedListenerInvoker")]
	public partial interface ILocaleChangedListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.locale']/interface[@name='LocaleChangedListener']/method[@name='onLocaleChanged' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[Register ("onLocaleChanged", "(Ljava/util/Locale;)V", "GetOnLocaleChanged_Ljava_util_Locale_Handler:ElnoNix.Locale.ILocaleChangedListenerInvoker, AirshipBindings.Android.Core")]
		void OnLocaleChanged (Java.Util.Locale locale);
		
	}
}
