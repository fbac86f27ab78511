/*
 * Map pin kinds: default, home, and a focused and an unfocused variant for each of five states.
 */
namespace LanveDor
{
    public enum PinIcon
    {
        Default,
        Home,
        MatchedFocused,
        MatchedUnfocused,
        OfferFocused,
        OfferUnfocused,
        AssignedFocused,
        AssignedUnfocused,
        PastFocused,
        PastUnfocused,
        InterviewFocused,
        InterviewUnfocused
    }
}
