/*
 * Code-behind for a disclaimer page with a phone-number popup that manages focus and the on-screen
 * keyboard. When the popup becomes visible the phone entry is focused, and when it is hidden the
 * keyboard is dismissed. Keyboard events are subscribed to only between OnNavigatedTo and
 * OnNavigatedFrom. On iOS, the popup is shifted up by the keyboard height while the keyboard
 * shows.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Resources;
using LanveDor.Services.Analytics;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CallOffDisclaimerPage : INavigationAware
	{
		/// <summary>
		/// Resolved once in the constructor and used to subscribe and unsubscribe from
		/// KeyboardEvent.
		/// </summary>
		private IEventAggregator eventAggregator;

		public CallOffDisclaimerPage()
		{
			InitializeComponent();
			this.updateMyNumberPopup.PropertyChanged += OnUpdateMyNumberPopupPropertyChanged;
			eventAggregator = App.CurrentApp.Resolve<IEventAggregator>();
			this.updateMyNumberButton.Clicked += OnUpdateMyNumberButtonClicked;

			if (VisualDesign.IsiOS == true)
			{
				this.updateMyNumberPopup.InitialYOffsetHint = 215;
			}
		}

        #region Overrides 
        private void OnKeyboardEvent(KeyboardEventArgs args)
		{
			if (VisualDesign.IsiOS == true && this.updateMyNumberPopup.IsVisible == true)
			{
				if (args.State == KeyboardEventState.DidShow)
				{
					// Shifts the popup up by the keyboard height, e.g. a 300-unit keyboard gives a
					// Y translation of -300.
					updateMyNumberPopup.SafeTranslateTo(0, -args.Height);

					phoneEntry.CursorPosition = 0;
					// The caret is set to 0 and then to the text length, ending at the end of the
					// text; null text gives 0.
					phoneEntry.CursorPosition = phoneEntry.Text?.Length ?? 0;
				}
				else if (args.State == KeyboardEventState.DidHide)
				{
					updateMyNumberPopup.SafeTranslateTo(0, 0);
				}
			}
		}

		private void OnUpdateMyNumberPopupPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only IsVisible changes matter; other property notifications are ignored.
			if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
			{
				if (this.updateMyNumberPopup.IsVisible == true)
				{
					phoneEntry.Focus();
				}
				else
				{
					var keyboarAssist = App.CurrentApp.Resolve<IKeyboardAssist>();
					keyboarAssist.DismissKeyboard();
				}
			}
		}

		public void OnNavigatedFrom(INavigationParameters parameters)
		{
			// Pairs with the subscription in OnNavigatedTo, so keyboard handling stops once the
			// page is left.
			eventAggregator.GetEvent<KeyboardEvent>().Unsubscribe(this.OnKeyboardEvent);
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{
			eventAggregator.GetEvent<KeyboardEvent>().Subscribe(this.OnKeyboardEvent);
		}

		public async Task InitializeAsync(INavigationParameters parameters)
		{
		}
        #endregion

        #region Event Handlers
        private void OnUpdateMyNumberButtonClicked(object sender, EventArgs e)
        {
            this.phoneEntry.Unfocus();
        }
        #endregion
	}
}
