/*
 * Returns a FeatureConfiguration looked up by a string id from XAML.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.FeatureSwitcher;

    public interface IFeatureSwitcherService
    {
        FeatureConfiguration GetFeatureConfigurationForSwitcherFromXaml(string id);
    }
}
