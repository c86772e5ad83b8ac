using System.Globalization;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <summary>
    /// This is the Settings class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters.
    /// </summary>
    public sealed class Settings : ISettings
    {
        #region Members

        private readonly IPreferences _preferences;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings" /> class.
        /// </summary>
        /// <param name="preferences">Operating system preferences mechanism.</param>
        public Settings(IPreferences preferences)
        {
            _preferences = preferences;
        }

        #endregion

        #region Properties

        /// <inheritdoc/>
        public CultureInfo? CurrentCultureInfo
        {
            // Cultures are stored as JSON strings; the getter parses what the setter wrote under
            // the same key.
            get => JsonConvert.DeserializeObject<CultureInfo>(_preferences.Get(ApplicationConstants.CurrentCultureInfoSettingsKey, string.Empty));
            set => _preferences.Set(ApplicationConstants.CurrentCultureInfoSettingsKey, JsonConvert.SerializeObject(value));
        }

        /// <inheritdoc/>
        public CultureInfo? DeviceCultureInfo
        {
            get => JsonConvert.DeserializeObject<CultureInfo>(_preferences.Get(ApplicationConstants.DeviceCultureInfoSettingsKey, string.Empty));
            set => _preferences.Set(ApplicationConstants.DeviceCultureInfoSettingsKey, JsonConvert.SerializeObject(value));
        }

        /// <inheritdoc/>
        public bool HasViewedOnboarding
        {
            // Reads false until something sets it.
            get => _preferences.Get(ApplicationConstants.HasViewedOnboardingSettingsKey, false);
            set => _preferences.Set(ApplicationConstants.HasViewedOnboardingSettingsKey, value);
        }

        /// <inheritdoc/>
        public bool IsFirstAppLaunch
        {
            // Reads true until set, so a fresh install counts as a first launch until the flag is
            // cleared.
            get => _preferences.Get(ApplicationConstants.IsFirstAppLaunchSettingsKey, true);
            set => _preferences.Set(ApplicationConstants.IsFirstAppLaunchSettingsKey, value);
        }

        #endregion
    }
}
