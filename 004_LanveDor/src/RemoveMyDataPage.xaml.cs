/*
 * A page with no logic of its own; construction only builds its compiled XAML layout.
 */
using LanveDor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoveMyDataPage : BasePage
    {
        public RemoveMyDataPage()
        {
            // Without this call, none of the XAML-declared content is created.
            InitializeComponent();
        }
    }
}
