using Xamarin.Forms;

namespace LanveDor.Views
{
    /// <summary> Page to alert the user of an invalid deeplink. </summary>
    public partial class InvalidDeeplinkPage : ContentPage
    {
        /// <summary> Initialize of InvalidDeeplinkPage view. </summary>
        public InvalidDeeplinkPage() =>
            InitializeComponent();
    }
}
