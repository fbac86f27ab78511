/*
 * Declares a bindable boolean, IsBackdropVisible, on the InterviewDetailsPage partial class.
 */
using LanveDor.Views;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class InterviewDetailsPage : BasePage, INavigationAware, INavigatedAware
    {
        #region Properties

        /// <summary>
        /// Defaults to false; TwoWay binding writes changes made on the page back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty IsBackdropVisibleProperty =
            BindableProperty.Create(nameof(IsBackdropVisible), typeof(bool), typeof(InterviewDetailsPage), false, BindingMode.TwoWay);

        #endregion
    }
}
