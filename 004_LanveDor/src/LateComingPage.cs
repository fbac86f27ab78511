/*
 * Keeps a late-arrival page's popup for updating a phone number clear of the on-screen keyboard.
 * Showing the popup focuses the phone entry, which raises the keyboard. On iOS the KeyboardEvent
 * handler then slides the popup up by the keyboard height, and slides it back when the keyboard
 * hides. Hiding the popup dismisses the keyboard through IKeyboardAssist. The keyboard
 * subscription lasts only from OnNavigatedTo to OnNavigatedFrom, so keyboard events are handled
 * only while the page is shown.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Models;
using LanveDor.Views;
using Prism.AppModel;
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static LanveDor.Extensions.UiExtensions;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LateComingPage : BasePage, INavigationAware
    {
        /// <summary>
        /// Resolved once in the constructor so that Subscribe and Unsubscribe act on the same
        /// aggregator with the same OnKeyboardEvent handler.
        /// </summary>
        IEventAggregator eventAggregator;

        // Views built in code by InitializeComponent (0026279_forms part)
        CheckBox checkBox;
        AbsoluteLayout parentLayout, topBar;
        CustomEntry phoneEntry;
        ListView reasonsList;
        StateButton updateMyNumberButton;
        ActionBarPopup updateMyNumberPopup;
        
        public LateComingPage()
        {
            InitializeComponent();
            
            updateMyNumberPopup.PropertyChanged += OnUpdateMyNumberPopupPropertyChanged;
            eventAggregator = App.CurrentApp.Resolve<IEventAggregator>();
            
            updateMyNumberButton.Clicked += OnUpdateMyNumberButtonClicked;
            
            if (VisualDesign.IsiOS) updateMyNumberPopup.InitialYOffsetHint = 215;
                
            // With the navigation bar hidden, ApplySafeArea pads the custom top bar and the bottom
            // of the layout instead.
            NavigationPage.SetHasNavigationBar(this, false);
            ApplySafeArea();
        }

        private void ApplySafeArea()
        {
            topBar.ApplySafeArea(Direction.Top);
            parentLayout.ApplySafeArea(Direction.Bottom, false);
        }
        
        /// <summary>
        /// Clearing the selection leaves no row highlighted and lets the same row be tapped again,
        /// since SelectedItemChanged fires only when the selection changes.
        /// </summary>
        private void OnReasonSelected(object sender, SelectedItemChangedEventArgs e) => reasonsList.SelectedItem = null;

        private void OnKeyboardEvent(KeyboardEventArgs args)
        {
            if (VisualDesign.IsiOS && updateMyNumberPopup.IsVisible)
            {
                if (args.State is KeyboardEventState.DidShow)
                {
                    // A negative Y moves the popup up: a 300-point keyboard shifts it to -300 over
                    // 350 ms.
                    updateMyNumberPopup.SafeTranslateTo(0, -args.Height, 350);
                    var position = phoneEntry.Text.Length;
                    // Setting 0 first makes the next assignment a real change, so the caret lands
                    // after the last character, e.g. at 10 for a ten-digit number.
                    phoneEntry.CursorPosition  = 0;
                    phoneEntry.CursorPosition = position;
                }
                else if (args.State == KeyboardEventState.DidHide)
                {
                    updateMyNumberPopup.SafeTranslateTo(0, 0, 350);    
                }
            }
        }
        
        private void OnUpdateMyNumberPopupPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == IsVisibleProperty.PropertyName)
            {
                if (updateMyNumberPopup.IsVisible)
                    phoneEntry.Focus();
                else
                {
                    App.CurrentApp.Resolve<IKeyboardAssist>().DismissKeyboard();
                }
            }
        }

        public void OnNavigatedFrom(Prism.Navigation.INavigationParameters parameters)
        {
            // Pairs with the Subscribe in OnNavigatedTo so the page stops reacting to keyboard
            // events once it is left.
            eventAggregator.GetEvent<KeyboardEvent>().Unsubscribe(OnKeyboardEvent);
        }

        public void OnNavigatedTo(Prism.Navigation.INavigationParameters parameters)
        {
            eventAggregator.GetEvent<KeyboardEvent>().Subscribe(OnKeyboardEvent);
        }

        public async Task InitializeAsync(Prism.Navigation.INavigationParameters parameters)
        {
           
        }
        
        void OnUpdateMyNumberButtonClicked(object sender, EventArgs e) => phoneEntry.Unfocus();
    }
}
