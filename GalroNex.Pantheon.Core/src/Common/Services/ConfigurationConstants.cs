namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Where the feature switches are: the brand's embedded XML file and its element and
    /// attribute names.
    /// </summary>
    internal static class ConfigurationConstants
    {
        public const string WhiteLabelling = "BrandName";
        public const string CommonResourceName = "GalroNex.Pantheon.Core.Resources.";
        public const string FeatureSwitcherPath = ".FeatureSwitcher.xml";
        public const string FeatureConfiguration = "FeatureConfiguration";
        public const string FeatureConfigurationId = "Id";
        public const string FeatureConfigurationIsEnabled = "IsEnabled";
    }
}
