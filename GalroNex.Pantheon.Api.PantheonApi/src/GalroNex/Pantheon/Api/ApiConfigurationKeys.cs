/*
 * Constant key strings used to look up API settings, such as the base URL, client name, app
 * version and platform header.
 */
namespace GalroNex.Pantheon.Api
{
    public static class ApiConfigurationKeys
    {
        public const string PantheonApiBaseUrlKey = "PantheonApiBaseUrl";
        public const string PantehonApiClientNameKey = "PantehonApiClientName";
        public const string PantheonAppVersion = "PantheonAppVersion";
        public const string AcaApiKey = "AcaApiKey";
        public const string PlatformConfigurationHeader = "PlatformConfigurationHeader";
    }
}
