namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// Keys of the app settings kept in the device preferences, the configuration key of the app's
    /// data folder and small fixed strings.
    /// </summary>
    public static class ApplicationConstants
    {
        public const string CurrentCultureInfoSettingsKey = "CurrentCultureInfo";
        public const string DeviceCultureInfoSettingsKey = "DeviceCultureInfo";
        public const string HasViewedOnboardingSettingsKey = "HasViewedOnboarding";
        public const string IsFirstAppLaunchSettingsKey = "IsFirstAppLaunch";
        /// <summary>
        /// Configuration key of the folder the app may write to; the logs go in a sub-folder.
        /// </summary>
        public const string AppDirectory = "AppDirectory";
        public const string DalvivanAppDirectory = "Dalvivan";
        public const string Centre = "Centre";

        public static class Symbols
        {
            public const string EmptyString = "";
        }

        public static class AnalyticsConstants
        {
            public const string Dash = "-";
            public const string Unknown = "Unknown";
        }
    }
}
