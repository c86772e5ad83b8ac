/*
 * Holds the address and the URL catch actions for a web view page, both read from navigation
 * parameters when the page is navigated to.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers.View;
using GalroNex.Pantheon.Core.Navigation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.ViewModels
{
    public class WebViewPageViewModel : BaseViewModel
    {
        private string _url;

        public WebViewPageViewModel(IBaseService baseService) : base(baseService)
        {
        }

        public string Url
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        public List<UrlCatchAction> UrlsCatchCollection { get; set; }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader is shown at initialization and is hidden in OnNavigatedToAsync once a Url
            // has been set.
            ShowLoader(false);

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning to this page keeps the Url and catch actions that are already set.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            // Without a Url parameter nothing changes, and any catch actions passed along are
            // ignored as well.
            if (!navigationParameters.TryGetValue(nameof(Url), out string url))
            {
                return;
            }

            if (navigationParameters.TryGetValue("UrlCatchActions", out IEnumerable<UrlCatchAction> urls))
            {
                // The actions are copied into a new list. If the parameter is absent, the previous
                // collection stays.
                UrlsCatchCollection = new List<UrlCatchAction>(urls);
            }


            Url = url;
            HideLoader();
        }
    }
}
