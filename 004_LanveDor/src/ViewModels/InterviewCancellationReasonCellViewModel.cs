/*
 * Supplies a selectable, always-enabled list row for an interview cancellation reason, whose text
 * is the reason's Spanish wording when built with the Spanish culture and the English wording
 * otherwise.
 */
#nullable enable
using System.Globalization;
using System.Runtime.CompilerServices;
using LanveDor.Services.Models;
using Xamarin.Essentials;

namespace LanveDor.ViewModels
{
    public class InterviewCancellationReasonCellViewModel : SelectableListCellViewModel<InterviewCancellationReason>
    {
        private CultureInfo cultureInfo;

        public override string Text
        {
            get
            {
                // CultureInfo has no == overload, so this compares references: a separate
                // CultureInfo instance for Spanish still shows English.
                if (cultureInfo != Language.SPANISH.Culture)
                {
                    return Item.CancellationReasonEnglish;
                }
                else
                {
                    return Item.CancellationReasonSpanish;
                }
            }
        }

        public InterviewCancellationReasonCellViewModel(CultureInfo cultureInfo, InterviewCancellationReason reason) : base(reason)
        {
            this.cultureInfo = cultureInfo;
            this.IsEnabled = true;
        }
    }
}
