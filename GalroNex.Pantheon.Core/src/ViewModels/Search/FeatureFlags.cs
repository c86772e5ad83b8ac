using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// The feature switches MakeBookingPageViewModel asks for, as the feature switcher holds them.
    /// </summary>
    internal static class FeatureFlags
    {
        public static Task<bool> IsPresent(string key) =>
            Task.FromResult(AppContainer.Instance.Resolve<IFeatureSwitcherService>().GetFeatureConfigurationForSwitcherFromXaml(key).IsEnabled);
    }
}
