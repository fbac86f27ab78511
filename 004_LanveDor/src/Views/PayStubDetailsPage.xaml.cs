/*
 * Code-behind that loads the page's XAML layout and adds no behaviour of its own.
 */
namespace LanveDor.Views
{
    public partial class PayStubDetailsPage : BasePage
    {
        public PayStubDetailsPage()
        {
            InitializeComponent();
        }
    }
}
