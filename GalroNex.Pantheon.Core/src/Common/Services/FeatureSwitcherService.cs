/*
 * Finds one feature switch by id in an XML resource embedded in this assembly, picking the
 * resource by the configured white-label name placed between fixed constants. It scans the
 * document's feature elements and converts the first one whose id attribute matches into a
 * FeatureConfiguration.
 */
using System.Xml;
using System.Reflection;
using GalroNex.Pantheon.Models.Models.FeatureSwitcher;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class FeatureSwitcherService : IFeatureSwitcherService
    {
        private readonly IWhiteLabelingService _whiteLabelingService;

        public FeatureSwitcherService(IWhiteLabelingService whiteLabelingService)
        {
            _whiteLabelingService = whiteLabelingService;
        }

        public FeatureConfiguration GetFeatureConfigurationForSwitcherFromXaml(string id)
        {
            // The success flag is ignored, and the out value is used as is to build the resource
            // name.
            _whiteLabelingService.TryGetStringValue(ConfigurationConstants.WhiteLabelling, out var whiteLabelConfigName);
            var thisAssembly = typeof(FeatureSwitcherService).GetTypeInfo().Assembly;

            var resourceId = $"{ConfigurationConstants.CommonResourceName}{whiteLabelConfigName}{ConfigurationConstants.FeatureSwitcherPath}";
            var resourceStream = thisAssembly.GetManifestResourceStream(resourceId);

            // This instance is returned unchanged when no element matches, so an unknown id yields
            // a default configuration rather than null.
            var featureConfiguration = new FeatureConfiguration();

            var xmlDocument = new XmlDocument();
            xmlDocument.Load(resourceStream);

            var featureList = xmlDocument.GetElementsByTagName(ConfigurationConstants.FeatureConfiguration);
            for (int i = 0; i < featureList.Count; i++)
            {
                // Every scanned element needs the id attribute, because GetNamedItem returns null
                // for a missing attribute and reading Value then throws.
                if (featureList[i].Attributes.GetNamedItem(ConfigurationConstants.FeatureConfigurationId).Value == id)
                {
                    featureConfiguration = TranslateXmlNodeToFeatureConfiguration(featureList[i]);
                    break;
                }
            }

            return featureConfiguration;
        }

        private FeatureConfiguration TranslateXmlNodeToFeatureConfiguration(XmlNode xmlNode)
        {
            // bool.Parse accepts only true or false, ignoring case and surrounding spaces, and
            // throws FormatException on any other text.
            return new FeatureConfiguration()
            {
                Id = xmlNode.Attributes.GetNamedItem(ConfigurationConstants.FeatureConfigurationId).Value,
                IsEnabled = bool.Parse(xmlNode.Attributes.GetNamedItem(ConfigurationConstants.FeatureConfigurationIsEnabled).Value)
            };
        }
    }
}
