/*
 * Adds the brand's API client name and a platform-specific diagnostics secret to the configuration
 * builder.
 */
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Diagnostics;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Brands
{
    public static class WhitelabelingConfigurationBuilderExtensions
    {
        public static void AddWhitelabelingConfigurations(this IConfigurationBuilder configurationBuilder)
        {
            configurationBuilder.Add("PantehonApiClientName", "SPACES_MOBILE");

            var guid = string.Empty;

            // On any platform other than Android or iOS no case matches, so the empty string is
            // stored under AppCenterAppSecretKey.
            switch (DeviceInfo.Platform.ToString())
            {
                case "Android":
                    guid = "<APPCENTER_ANDROID_APP_SECRET>";
                    break;
                case "iOS":
                    guid = "<APPCENTER_IOS_APP_SECRET>";
                    break;
            }

            configurationBuilder.Add(DiagnosticsConfiguration.AppCenterAppSecretKey, guid);
        }
    }
}
