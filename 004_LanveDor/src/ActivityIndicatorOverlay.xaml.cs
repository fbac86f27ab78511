/*
 * Code-behind for an AbsoluteLayout whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivityIndicatorOverlay : AbsoluteLayout
	{
		public ActivityIndicatorOverlay()
		{
			// Loads the paired XAML markup; named elements stay unset until this runs.
			InitializeComponent();
		}
	}
}
