// FeatureEnabledMarkupExtension: whether a feature is switched on, used by its callers (AdminMenuPage, MemberAccessRequestsPage, InventorySearchResultsPage, TeamMembersPage, QuickAccessPage).
using DryIoc;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    using Application = GalroNex.Pantheon.Core.Abstractions.Application;

    /// <summary>
    /// Gives true when the feature named by FeatureId is enabled in the feature configuration, as
    /// FeatureSwitcher decides it; a missing configuration counts as disabled.
    /// </summary>
    [ContentProperty(nameof(FeatureId))]
    [AcceptEmptyServiceProvider]
    public class FeatureEnabledMarkupExtension : IMarkupExtension
    {
        public string FeatureId { get; set; }

        public object ProvideValue(System.IServiceProvider serviceProvider)
        {
            if (FeatureId == null)
            {
                return false;
            }

            using (var scope = Application.AppContainer.Instance.OpenScope())
            {
                var featureSwitcherService = scope.Resolve<IFeatureSwitcherService>();
                return featureSwitcherService.GetFeatureConfigurationForSwitcherFromXaml(FeatureId)?.IsEnabled ?? false;
            }
        }
    }
}
