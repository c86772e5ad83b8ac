namespace GalroNex.Pantheon.Api
{
    /// <summary>
    /// Settings the REST client reads. The three header entries are configuration keys and, with
    /// the values read under them, the default request headers, so they are plain header names.
    /// </summary>
    public static class AppConfigurationKeys
    {
        public const string RestApi_BaseAddress = nameof(RestApi_BaseAddress);

        public const string CommonSettings_ApiKey = "X-Api-Key";

        public const string CommonSettings_MobileAppKey = "X-Mobile-App-Key";

        public const string CommonSettings_MobileAppLayout = "X-Mobile-App-Layout";

        /// <summary>
        /// The header the auth handler puts the stored token in, as the hand-passed tokens go.
        /// </summary>
        public const string CommonSettings_MobileAppTokenKey = "X-Authorization";

        /// <summary>
        /// The language sent when the language provider has none.
        /// </summary>
        public const string CommonSettings_DefaultLanguage = "en";
    }
}
