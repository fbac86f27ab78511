/*
 * Code-behind that passes a tapped pay stub to the view model's PayStubItemTappedCommand.
 */
using LanveDor.ViewModels;
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class PayStubsPage : BasePage
    {
        public PayStubsPage()
        {
            InitializeComponent();
        }

        private void OnPayStubTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection keeps the tapped row from staying highlighted.
            payStubsList.SelectedItem = null;
            // Taps are ignored when the binding context or the item has another type.
            if (BindingContext is PayStubsPageViewModel viewModel && e.Item is PayStubItemViewModel payStub)
            {
                viewModel.PayStubItemTappedCommand?.Execute(payStub);
            }
        }
    }
}
