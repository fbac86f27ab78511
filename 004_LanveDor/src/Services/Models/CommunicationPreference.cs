namespace LanveDor.Services.Models
{
    /// <summary>
    /// Ids of the communication channels in the communication preferences (UserCommunicationPreference.Communication).
    /// </summary>
    public static class CommunicationPreference
    {
        public const int PushNotifications = 1;
        public const int Email = 2;
        public const int SMS = 3;
        public const int VoiceCall = 4;
    }
}
