/*
 * Code-behind for a compiled-XAML page that clears any selection in its reasons list as soon as an
 * item is picked.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using LanveDor.Common;
using LanveDor.Controls.Converters;
using Prism.Behaviors;

namespace LanveDor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvailabilityPage : Views.BasePage
	{
		public AvailabilityPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting SelectedItem to null changes the selection again, so this handler runs a second
		/// time with a null item.
		/// </summary>
		void OnReasonSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Prevent HighLighting 
			reasonsList.SelectedItem = null;
		}
	}
}
