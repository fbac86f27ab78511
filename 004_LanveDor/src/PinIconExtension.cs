/*
 * Maps pin icon values between the focused and unfocused variants of five kinds (matched, offer,
 * assigned, past and interview), and tells whether an icon is one of the focused variants. The two
 * mapping methods undo each other for these ten values, and any other value comes back unchanged,
 * so calling either method on an icon that is already in the target state does nothing.
 */
namespace LanveDor
{
    public static class PinIconExtension
    {
        public static PinIcon GetUnfocusedIcon(this PinIcon icon)
        {
            // Values with no focused or unfocused pair reach the discard arm and are returned as
            // they are.
            return icon switch
            {
                PinIcon.MatchedFocused => PinIcon.MatchedUnfocused,
                PinIcon.OfferFocused => PinIcon.OfferUnfocused,
                PinIcon.AssignedFocused => PinIcon.AssignedUnfocused,
                PinIcon.PastFocused => PinIcon.PastUnfocused,
                PinIcon.InterviewFocused => PinIcon.InterviewUnfocused,

                _ => icon
            };
        }


        public static PinIcon GetFocusedIcon(this PinIcon icon)
        {
            return icon switch
            {
                PinIcon.MatchedUnfocused => PinIcon.MatchedFocused,
                PinIcon.OfferUnfocused => PinIcon.OfferFocused,
                PinIcon.AssignedUnfocused => PinIcon.AssignedFocused,
                PinIcon.PastUnfocused => PinIcon.PastFocused,
                PinIcon.InterviewUnfocused => PinIcon.InterviewFocused,

                _ => icon
            };
        }


        /// <summary>
        /// Returns true only for the five focused variants, so for example
        /// PinIcon.OfferFocused.GetUnfocusedIcon().IsPinMarker() gives false.
        /// </summary>
        public static bool IsPinMarker(this PinIcon icon)
        {
            switch (icon)
            {
                case PinIcon.MatchedFocused:
                case PinIcon.OfferFocused:
                case PinIcon.AssignedFocused:
                case PinIcon.PastFocused:
                case PinIcon.InterviewFocused:
                    return true;


                default:
                    return false;
            }
        }
    }
}
