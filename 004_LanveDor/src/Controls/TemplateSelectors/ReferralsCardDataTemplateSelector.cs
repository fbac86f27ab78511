using LanveDor.ViewModels;
using Xamarin.Forms;

namespace LanveDor.Controls.TemplateSelectors
{
    /// <summary>
    /// Picks the brand (branch) template for a branch referral offer and the default template for the others.
    /// </summary>
    public class ReferralsCardDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BrandTemplate { get; set; }

        public DataTemplate DefaultTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Anything that is not a ReferralsCardViewModel, including null, gets DefaultTemplate.
            return item is ReferralsCardViewModel card && card.IsBranchOffer ? BrandTemplate : DefaultTemplate;
        }
    }
}
