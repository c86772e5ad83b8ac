using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.PantheonResources.Constants;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// Provides means to customize networking behavior.
    /// </summary>
    public sealed class HttpConfigurationHelper : IHttpConfigurationHelper
    {
        #region Members

        private readonly IWhiteLabelingService _whiteLabelingService;

        private readonly IDeviceInfo _deviceInfo;

        private readonly IAppInfo _appInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpConfigurationHelper"/> class.
        /// </summary>
        /// <param name="whiteLabelingService">Represents a white labeling service.</param>
        /// <param name="deviceInfo">Represents a device information helpers.</param>
        /// <param name="appInfo">Represents a application information helpers.</param>
        public HttpConfigurationHelper(IWhiteLabelingService whiteLabelingService, IDeviceInfo deviceInfo, IAppInfo appInfo)
        {
            _whiteLabelingService = whiteLabelingService;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
        }

        #endregion

        #region Methods

        /// <inheritdoc/>
        public string GetUserAgent()
        {
            // The lookup result is not checked, so the name part depends only on what the out
            // value holds; a null name interpolates as an empty string.
            _whiteLabelingService.TryGetStringValue(ConfigurationKeys.AppName, out var applicationName);
            // Example: "AppName/2.4.0 (iOS; iPhone12,1; 15.2)". Servers that parse the user agent
            // rely on this layout.
            return $"{applicationName}/{_appInfo.VersionString} ({_deviceInfo.Platform}; {_deviceInfo.Model}; {_deviceInfo.VersionString})";
        }

        #endregion
    }
}
