/*
 * Shared base for job card view models: derived types fill the display properties through
 * protected setters. The card's type selects its map pin icon, and a separate helper maps a type
 * to its indicator color.
 */
using System;
using LanveDor.Services.Models;
using LanveDor.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace LanveDor
{
    public abstract class CardViewModel : ViewModelBase
    {
        public string Id { get; protected set; }

        public string Title { get; protected set; }

        public string Description { get; protected set; }

        public string PostedTime { get; protected set; }

        public string AccessibilityPostedTime { get; protected set; }

        public string DistanceFromHome { get; protected set; }

        public string TypeDescription { get; protected set; }

        public string Duration { get; protected set; }
        public Color IndicatorColor { get; protected set; }

        public Address Address { get; protected set; }

        public CardType Type { get; protected set; }

        public Position Position { get; protected set; }

        public string CrossBrandName { get; protected set; }

        public string CrossBrandLogoUrl { get; protected set; }

        /// <summary>
        /// Offer and PWO share the offer pin. Any other type value gets the default pin.
        /// </summary>
        public PinIcon PinIcon
        {
            get
            {
                switch (this.Type)
                {
                    case CardType.Recommended: return PinIcon.MatchedFocused;
                    case CardType.Offer: return PinIcon.OfferFocused;
                    case CardType.PWO: return PinIcon.OfferFocused;
                    case CardType.Assigned: return PinIcon.AssignedFocused;
                    case CardType.Past: return PinIcon.PastFocused;
                    default: return PinIcon.Default;
                }
            }
        }

        /// <summary>
        /// Maps the type passed in, not this card's Type. Unlisted types get the same color as
        /// Recommended.
        /// </summary>
        public Color GetIndicatorColor(CardType type)
        {
            switch (type)
            {
                case CardType.Recommended: return Colors.MatchedJob;
                case CardType.Offer: return Colors.JobOffer;
                case CardType.PWO: return Colors.JobOffer;
                case CardType.Assigned: return Colors.AssignedJob;
                case CardType.Past: return Colors.PastJob;
                default: return Colors.MatchedJob;
            }
        }
    }
}
