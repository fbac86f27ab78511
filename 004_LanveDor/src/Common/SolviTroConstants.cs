namespace LanveDor.Common
{
    /// <summary>
    /// Container for SolviTro configuration specific to the environment (iOS/Android).
    /// </summary>
    public class SolviTroConstants
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanveDor.Common.SolviTroConstants"/> class.
        /// </summary>
        /// <param name="storageLocation">Storage location for the API.</param>
        /// <param name="domainIdentifierAndroid">Domain identifier specific to Android.</param>
        /// <param name="domainIdentifieriOS">Domain identifier specific to iOS.</param>
        /// <param name="languageCode">Language code.</param>
        /// <param name="apiVersion">API version.</param>
        /// <param name="countryCodeOverride">Country code override.</param>
        /// <param name="regionCodeOverride">Region code override.</param>
        /// <param name="identifier">Identifier.</param>
        public SolviTroConstants(string storageLocation, string domainIdentifierAndroid, string domainIdentifieriOS, string languageCode, string apiVersion, string countryCodeOverride, string regionCodeOverride, string identifier)
        {

            // All eight arguments are strings stored without checks. Passing them out of order
            // still compiles, and null values surface only where they are used. Both platform
            // domain identifiers are held together, and nothing here selects between them. The
            // override values are kept exactly as given, including null. The private setters mean
            // code outside the class cannot change these values after construction.
            StorageLocation = storageLocation;

            DomainIdentifierAndroid = domainIdentifierAndroid;

            DomainIdentifieriOS = domainIdentifieriOS;

            LanguageCode = languageCode;

            ApiVersion = apiVersion;

            CountryCodeOverride = countryCodeOverride;

            RegionCodeOverride = regionCodeOverride;

            Identifier = identifier;
        }

        /// <summary>
        /// Storage location for the API.
        /// </summary>
        /// <value>The storage location.</value>
        public string StorageLocation { get; private set; }

        /// <summary>
        /// Domain identifier specific to Android.
        /// </summary>
        /// <value>The domain identifier android.</value>
        public string DomainIdentifierAndroid { get; private set; }

        /// <summary>
        /// Domain identifier specific to iOS.
        /// </summary>
        /// <value>The domain identifier ios.</value>
        public string DomainIdentifieriOS { get; private set; }

        /// <summary>
        /// Language code.
        /// </summary>
        /// <value>The language code.</value>
        public string LanguageCode { get; private set; }

        /// <summary>
        /// API version.
        /// </summary>
        /// <value>The API version.</value>
        public string ApiVersion { get; private set; }
        /// <summary>
        /// Country code override.
        /// </summary>
        /// <value>The country code override.</value>
        public string CountryCodeOverride { get; private set; }

        /// <summary>
        /// Region code override.
        /// </summary>
        /// <value>The region code override.</value>
        public string RegionCodeOverride { get; private set; }

        /// <summary>
        /// Identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier { get; private set; }

    }
}
