/*
 * Code-behind that turns a tap on an inbox message into a call to the view model's
 * MessageOpenedCommand.
 */
using LanveDor.Services.Models;
using LanveDor.ViewModels;
using Xamarin.Forms;

namespace LanveDor.Views
{
    public partial class NotificationsPage : BasePage
    {
        public NotificationsPage()
        {
            InitializeComponent();
        }

        private void OnMessageTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection keeps the tapped row from staying highlighted.
            messagesList.SelectedItem = null;
            // Taps are ignored when the binding context or the item has another type.
            if (BindingContext is NotificationsPageViewModel viewModel && e.Item is InboxMessage message)
            {
                viewModel.MessageOpenedCommand?.Execute(message);
            }
        }
    }
}
