/*
 * Loads the survey page from its compiled XAML, then applies top-edge safe-area handling to its
 * top bar.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using LanveDor.Extensions;
using LanveDor.ViewModels;

namespace LanveDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurveyPage : BasePage
    {
        public SurveyPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates topBar from the XAML.
            ApplySafeAreas();
        }

		void ApplySafeAreas()
        {
            topBar.ApplySafeArea(Extensions.UiExtensions.Direction.Top, false, true);
		}
    }
}
