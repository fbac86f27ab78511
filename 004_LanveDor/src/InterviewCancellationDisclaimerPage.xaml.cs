/*
 * Constructs a page from compiled XAML and shows it without a navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InterviewCancellationDisclaimerPage : Views.BasePage
	{
		public InterviewCancellationDisclaimerPage ()
		{
            InitializeComponent();
            // Takes effect only when this page is hosted inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
		}
	}
}
