/*
 * Code-behind for a Xamarin.Forms page that watches its SelfSchedulingPageViewModel. When
 * SelfSchedulingPageStep changes to SECOND_STEP, it clears IsBusy and sets IsDone on the main
 * thread.
 */
using LanveDor.Common;
using LanveDor.Common.Automation;
using LanveDor.Controls.Effects;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelfSchedulingPage : Views.BasePage, Prism.Navigation.INavigationAware
    {
        public SelfSchedulingPage()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // Runs the base page's own handling of the new context before the page adds its
            // handler.
            base.OnBindingContextChanged();
            // Only a SelfSchedulingPageViewModel gets the handler; a null or other binding context
            // attaches nothing.
            if (BindingContext is SelfSchedulingPageViewModel viewModel)
            {
                viewModel.PropertyChanged += (sender, e) =>
                {
                    // The second step is shown: its transition is over once the view model has started it.
                    if (e.PropertyName == nameof(SelfSchedulingPageViewModel.SelfSchedulingPageStep) && viewModel.SelfSchedulingPageStep == SelfSchedulingPageViewModel.SECOND_STEP)
                    {
                        // PropertyChanged can be raised off the main thread, so the flag updates
                        // are queued onto it.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            viewModel.IsBusy = false;
                            viewModel.IsDone = true;
                        });
                    }
                };
            }
        }
    }
}
