/*
 * Turns a tab switch on the authorized tabbed page into two effects. First it sends a telemetry
 * event with the previous and current screen names, then it notifies the navigation service with
 * the new tab's id; TabChangedModel is the payload the command receives.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Main
{
    public sealed class MainAuthorizedTabbedPageViewModel : BaseViewModel
    {
        public MainAuthorizedTabbedPageViewModel(IBaseService baseService) : base(baseService)
        {
            TabChangedCommand = new CustomAsyncCommand<TabChangedModel>(OnTabChange);
        }

        public IAsyncCommand<TabChangedModel> TabChangedCommand { get; }

        private async Task OnTabChange(TabChangedModel tabChangedModel)
        {
            // Telemetry is sent before the awaited notification, so the event is recorded even if
            // the notification later fails.
            AnalyticsService.NavigationMainClickTelemetry(tabChangedModel.PreviousScreenName, tabChangedModel.CurrentScreenName);
            await NavigationService.NotifyTabChangedExternallyAsync(tabChangedModel.TabId);
        }
    }

    public class TabChangedModel
    {
        public string PreviousScreenName { get; set; }
        public string CurrentScreenName { get; set; }
        public string TabId { get; set; }
    }
}
