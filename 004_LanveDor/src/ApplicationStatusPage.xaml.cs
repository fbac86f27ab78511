/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplicationStatusPage : ContentPage
    {
        public ApplicationStatusPage()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
