namespace LanveDor.Models
{
    /// <summary>
    /// Ids of the notification topics in the communication preferences (UserCommunicationPreference.Communication).
    /// </summary>
    public static class ECommunication
    {
        /// <summary>
        /// These values must match the Communication ids in the stored preferences; renumbering
        /// breaks that match.
        /// </summary>
        public const int JobOffer = 1;
        public const int AssignmentStart = 2;
        public const int PaymentDeposit = 3;
        public const int UpdateAvailability = 4;
    }
}
