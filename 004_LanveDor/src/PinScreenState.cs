namespace LanveDor
{
    public enum PinScreenState
    {
        Uninitialized,
        Initial,
        Challenge,
        // SecureNavigationService's names for the states PinEntryPageViewModel handles as Initial and Challenge
        Creation = Initial,
        Verification = Challenge,
        /// <summary>
        /// This follows the alias Verification (2), so CreatePin is 3 and the values stay unique.
        /// </summary>
        CreatePin,
        ConfirmPin,
        PinCreated,
        ResetPin,
        ForgotPin,
        RemovePIN
    }
}
