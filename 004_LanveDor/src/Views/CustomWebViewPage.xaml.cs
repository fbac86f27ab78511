/*
 * Xamarin.Forms page whose layout is built from its XAML markup.
 */
namespace LanveDor.Views
{
	public partial class CustomWebViewPage : Xamarin.Forms.ContentPage
	{
		public CustomWebViewPage()
		{
			InitializeComponent();
		}
	}
}
