/*
 * A selectable list cell for a call-off reason. It shows the Spanish wording only when the culture
 * passed in is the Spanish culture, and the English wording otherwise. The cell is always enabled.
 */
using LanveDor.Services.Models;
using System.Globalization;

namespace LanveDor.ViewModels
{
    public class CallOffReasonListCellViewModel : SelectableListCellViewModel<CallOffReason>
    {
        private CultureInfo cultureInfo;

        public override string Text => cultureInfo != Language.SPANISH.Culture ? Item.CallOffEnglish : Item.CallOffSpanish;

        public CallOffReasonListCellViewModel(CultureInfo cultureInfo, CallOffReason reason) : base(reason)
        {
            this.cultureInfo = cultureInfo;
            IsEnabled = true;
        }
    }
}
