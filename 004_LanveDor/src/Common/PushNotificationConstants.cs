namespace LanveDor.Common
{
    /// <summary>
    /// Container for Airship/Firebase credentials specific to the environment (iOS/Android).
    /// </summary>
    public class PushNotificationConstants
    {
        /// <summary>
        /// Registration name of the Airship autopilot.
        /// </summary>
        public const string UA_PILOT_REG_NAME = "com.lanvedor.ElnoNixAutoPilot";

        /// <summary>
        /// Initializes a new instance of the <see cref="LanveDor.Common.PushNotificationConstants"/> class.
        /// </summary>
        /// <param name="appKey">Airship app key.</param>
        /// <param name="appSecret">Airship app secret.</param>
        /// <param name="gcmSenderId">GCM (sender ID) for Google Firebase Messaging.</param>
        /// <param name="fcmApiKey">API key generated for Google Firebase Messaging.</param>
        /// <param name="projectId">Project ID for Google Firebase Messaging.</param>
        /// <param name="applicationId">Application ID for Google Firebase Messaging.</param>
        public PushNotificationConstants(string appKey, string appSecret, string gcmSenderId, string fcmApiKey, string projectId, string applicationId)
        {
            // Values are stored without checks, so null or empty arguments surface only where they
            // are used. All six parameters are strings, so swapping two positions still compiles;
            // keep call sites in this order. The private setters mean code outside the class
            // cannot change these values after construction.
            AppKey = appKey;

            AppSecret = appSecret;

            GcmSenderId = gcmSenderId;

            FcmApiKey = fcmApiKey;

            ProjectId = projectId;

            ApplicationId = applicationId;
        }

        /// <summary>
        /// ElnoNix Push Notification App Key.
        /// </summary>
        /// <value>The app key.</value>
        public string AppKey { get; private set; }

        /// <summary>
        /// ElnoNix Push Notification App Secret.
        /// </summary>
        /// <value>The app secret.</value>
        public string AppSecret { get; private set; }

        /// <summary>
        /// Gets or sets the gcm sender identifier.
        /// </summary>
        /// <value>The gcm sender identifier.</value>
        public string GcmSenderId { get; private set; }

        /// <summary>
        /// Gets or sets the fcm API key.
        /// </summary>
        /// <value>The fcm API key.</value>
        public string FcmApiKey { get; private set; }

        /// <summary>
        /// Gets or sets the project identifier.
        /// </summary>
        /// <value>The project identifier.</value>
        public string ProjectId { get; private set; }

        /// <summary>
        /// Gets or sets the application identifier.
        /// </summary>
        /// <value>The application identifier.</value>
        public string ApplicationId { get; private set; }
    }
}
