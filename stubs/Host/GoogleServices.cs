// Part of the host stand-in for the phone/Android head: the map API keys and Google Play services on the phone.
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace Host
{
    /// <summary>The keys from the app's configuration ("GoogleApiKey", "BaiduApiKey"), else the head's placeholders.</summary>
    public sealed class PlatformConfigurationService : IPlatformConfigurationService
    {
        readonly IConfiguration _configuration;

        public PlatformConfigurationService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public string GoogleApiKey => Read("GoogleApiKey", "YOUR_GOOGLE_API_KEY");

        public string BaiduApiKey => Read("BaiduApiKey", "YOUR_BAIDU_API_KEY");

        string Read(string key, string placeholder)
        {
            try
            {
                return _configuration.GetString(key);
            }
            catch (InvalidConfigurationKeyException)
            {
                return placeholder;
            }
        }
    }

    public sealed class GooglePlayServicesAvailability : IGooglePlayServicesAvailability
    {
        public static bool Available { get; set; } = true;

        public bool IsAvailable => Available;
    }
}
