/*
 * Code-behind for a cell whose layout lives in compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayStubDetailCell
    {
        public PayStubDetailCell()
        {
            // Builds the XAML elements; named children stay null until this runs.
            InitializeComponent();
        }
    }
}
