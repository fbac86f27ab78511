using Android.Runtime;

namespace ElnoNix.Images
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader']"
	[Register ("com/elnonix/images/ImageLoader", "", "ElnoNix.Images.IImageLoaderInvoker")]
	public partial interface IImageLoader : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.images']/interface[@name='ImageLoader']/method[@name='load' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.ImageView'] and parameter[3][@type='com.elnonix.images.ImageRequestOptions']]"
		[Register ("load", "(Landroid/content/Context;Landroid/widget/ImageView;Lcom/elnonix/images/ImageRequestOptions;)V", "GetLoad_Landroid_content_Context_Landroid_widget_ImageView_Lcom_elnonix_images_ImageRequestOptions_Handler:ElnoNix.Images.IImageLoaderInvoker, AirshipBindings.Android.Core")]
		void Load (global::Android.Content.Context context, global::Android.Widget.ImageView imageView, global::ElnoNix.Images.ImageRequestOptions imageRequestOptions);
		
	}
}
