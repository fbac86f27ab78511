namespace LanveDor
{
    public enum PinScreenState
    {
        Uninitialized,
        Initial,
        Creation,
        Verification,
        Challenge,
        CreatePin,
        ConfirmPin,
        PinCreated,
        ResetPin,
        ForgotPin,
        RemovePIN
    }
}
