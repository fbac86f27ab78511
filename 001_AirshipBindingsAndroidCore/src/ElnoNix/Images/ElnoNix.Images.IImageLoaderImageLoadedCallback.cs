using Android.Runtime;

namespace ElnoNix.Images
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader.ImageLoadedCallback']"
	[Register ("com/elnonix/images/ImageLoader$ImageLoadedCallback", "", "ElnoNix.Images.IImageLoaderImageLoadedCallbackInvoker")]
	public partial interface IImageLoaderImageLoadedCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader.ImageLoadedCallback']/method[@name='onImageLoaded' and count(parameter)=0]"
		[Register ("onImageLoaded", "()V", "GetOnImageLoadedHandler:ElnoNix.Images.IImageLoaderImageLoadedCallbackInvoker, AirshipBindings.Android.Core")]
		void OnImageLoaded ();
		
	}
}
