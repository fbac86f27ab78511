using System;
using System.Windows.Input;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// One row in the pay stub list. Tapping its disclosure button opens the details page with a
    /// new item built from PayStub.
    /// </summary>
    public class PayStubItemViewModel : ViewModelBase
    {
        private readonly INavigationService navigationService;

        public PayStubItemViewModel(INavigationService navigationService)
        {
            // Creating the command before storing the service is harmless, because the handler
            // reads the field only when tapped.
            PayStubDisclosureButtonTapped = new Command(OnPayStubDisclosureButtonTapped);
            this.navigationService = navigationService;
        }

        /// <summary>
        /// Gets or sets the title for the pay stub list item.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the date range text for the pay stub list item.
        /// </summary>
        public string DateRange { get; set; }

        /// <summary>
        /// Gets or sets the accessibility date range text for the pay stub list item.
        /// </summary>
        public string AccessibilityDateRange { get; set; }

        /// <summary>
        /// Gets or sets the gross pay text for the pay stub list item.
        /// </summary>
        public string GrossPay { get; set; }

        /// <summary>
        /// Gets or sets the net pay text for the pay stub list item.
        /// </summary>
        public string NetPay { get; set; }

        /// <summary>
        /// Gets or sets the hours text for the pay stub list item.
        /// </summary>
        public string Hours { get; set; }

        /// <summary>
        /// Gets or sets the pay stub entity for the item.
        /// </summary>
        public PayStub PayStub { get; set; }

        /// <summary>
        /// Gets or sets the command to execute when the disclosure button is tapped.
        /// </summary>
        public ICommand PayStubDisclosureButtonTapped { get; set; }

        /// <summary>
        /// Gets the unique ID for the pay stub list item.
        /// </summary>
        public string Id { get; internal set; }

        /// <summary>
        /// Gets or sets the accessibility view to title for the pay stub list item.
        /// </summary>
        public string AccessibilityViewTitle { get; set; }

        /// <summary>
        /// PayStub must be set before a tap, since every value below dereferences it. Values are
        /// re-derived from PayStub rather than reusing this row's text properties.
        /// </summary>
        private async void OnPayStubDisclosureButtonTapped()
        {
            // Hours use the "F" format with the culture from Language.ENGLISH, so they do not
            // follow the device language. The date range joins two short dates with " - ".
            // AccessibilityDateRange is filled on iOS only and is empty elsewhere.
            var parameters = new NavigationParameters
            {
                {
                    "payStubItem", new PayStubItemViewModel(navigationService)
                    {
                        Id = PayStub.CheckId,
                        Title = PayStub.EmployerName,
                        DateRange =
                            PayStub.PeriodStartingDate.ToLocalizedString("d") + " - " +
                            PayStub.PeriodEndingDate.ToLocalizedString("d"),
                        AccessibilityDateRange = VisualDesign.IsiOS
                            ? PayStub.PeriodStartingDate.GetAccessibilityLongFormattedDate() + " - " +
                              PayStub.PeriodEndingDate.GetAccessibilityLongFormattedDate()
                            : string.Empty,
                        GrossPay = PayStub.GrossPay.ToCurrencyString(),
                        NetPay = PayStub.NetPay.ToCurrencyString(),
                        Hours = PayStub.TotalHours.ToString("F", Language.ENGLISH.Culture),
                        AccessibilityViewTitle = GetFormattedString(
                            "ViewDisclosureButtonName",
                            PayStub.EmployerName)
                    }
                }
            };

            // The details page reads the item under the key "payStubItem". It is pushed, not shown
            // modally.
            await navigationService.SafeNavigateAsync("PayStubDetailsPage", parameters, useModalNavigation: false);
        }
    }
}
