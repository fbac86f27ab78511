/*
 * Code-behind for a page that hides its navigation bar, applies safe-area adjustments to its top
 * bar and root layout, and clears the list selection after each pick.
 */
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Extensions;
using LanveDor.Views;
using FFImageLoading.Forms;
using Akavache;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InterviewLateComingPage : BasePage
    {
        public InterviewLateComingPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // Called after InitializeComponent, because topBar and parentLayout are only assigned
            // once the XAML has loaded.
            ApplySafeArea();
        }

        void ApplySafeArea()
        {
            // The top bar takes the top edge and the root layout the bottom edge.
            topBar.ApplySafeArea(UiExtensions.Direction.Top, false, true);
            parentLayout.ApplySafeArea(UiExtensions.Direction.Bottom, false, false);
        }

        void OnReasonSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection means choosing the same reason again still counts as a
            // change.
            reasonsList.SelectedItem = null;
        }
    }
}
