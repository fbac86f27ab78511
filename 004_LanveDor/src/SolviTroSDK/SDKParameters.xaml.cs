/*
 * Code-behind for a Xamarin.Forms page that builds its compiled XAML, then binds it to a view
 * model given the page's Navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolviTroSDK
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SDKParameters : ContentPage
    {
        public SDKParameters()
        {
            InitializeComponent();
            BindingContext = new SDKParametersViewModel(Navigation);
        }
    }
}
