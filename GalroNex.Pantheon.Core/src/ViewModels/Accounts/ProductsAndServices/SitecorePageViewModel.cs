/*
 * Backs a web view page that shows a Sitecore URL and decides when the app should leave it. On
 * arrival it stores the URL from the navigation parameters and extracts its returnUrl parameter.
 * While the page loads, NavigatingCommand checks each navigation first for the Sitecore redirect
 * marker, which closes the page and selects the account tab. It then checks for the target page,
 * which is cancelled and closes with a deep-link flag. ExternalNavigatingCommand opens other links
 * in the device browser.
 */
#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public sealed class SitecorePageViewModel : BaseViewModel
    {
        #region Constants  

        private const string DESIRED_URL = "account/manage-products-and-services/agreements";
        private const string RETURN_URL_PARAM = "returnUrl";
        private const string SITECORE_REDIRECT_URL = "Redirect?root=true";

        #endregion


        #region Data Members  

        private readonly IBrowser _browser;
        private readonly IAsyncCommand<WebNavigatingEventArgs> _navigatingCommand;
        private readonly IAsyncCommand<string> _externalNavigatingCommand;
        /// <summary>
        /// Bound page URL; it is changed through SitecoreURL so the view is notified.
        /// </summary>
        private string? _url;
        /// <summary>
        /// Target URL taken from the page URL; null or empty makes IsDesiredUrl fall back to
        /// DESIRED_URL.
        /// </summary>
        private string? _returnUrl;

        #endregion


        #region Constructors  

        public SitecorePageViewModel(IBaseService baseService, IBrowser browser) : base(baseService)
        {
            _browser = browser;
            _navigatingCommand = new CustomAsyncCommand<WebNavigatingEventArgs>(OnWebNavigatingAsync);
            _externalNavigatingCommand = new CustomAsyncCommand<string>(OnHandleWebUrlNavigatingAndOpenExternallyAsync);
        }

        #endregion


        #region Properties  

        public IAsyncCommand<WebNavigatingEventArgs> NavigatingCommand => _navigatingCommand;

        public IAsyncCommand<string> ExternalNavigatingCommand => _externalNavigatingCommand;

        public string? SitecoreURL
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

        #endregion


        #region Public Override Methods  

        public override async Task OnNavigatedToAsync(INavigationParameters? navigationParameters,
            CancellationToken cancellationToken)
        {
            // If the key is absent, SitecoreURL and _returnUrl keep their previous values.
            if (navigationParameters!.TryGetValue(nameof(SitecoreURL), out string url))
            {
                SitecoreURL = url;
                _returnUrl = url.GetUrlParamFromString(RETURN_URL_PARAM);
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        #endregion


        #region Methods  

        private async Task OnWebNavigatingAsync(WebNavigatingEventArgs e)
        {
            // The redirect check runs first, so a URL matching both checks is treated as a
            // redirect.
            if (IsSitecoreRedirectionUrl(e.Url))
            {
                await NavigationService.NavigateBackAsync();
                // Reseting the state. Since popup is already sheet modal page.
                await NavigationService.SelectTab(null, RoutingConstants.ManageYourAccount);
                return;
            }

            if (IsDesiredUrl(e.Url))
            {
                // The flag tells the previous page that it was reached as a deep link.
                var navigationParameters = new NavigationParameters { ["IsDeepLinkNavigation"] = true };
                // Cancel is set before going back, because the web view reads it as soon as the
                // handler first awaits.
                e.Cancel = true;
                await NavigationService.NavigateBackAsync(navigationParameters);
            }
        }

        /// <summary>
        /// For example, ".../Redirect?root=true" matches, while null or empty never does.
        /// </summary>
        private bool IsSitecoreRedirectionUrl(string url) => !url.IsNullOrEmpty() && url.Contains(SITECORE_REDIRECT_URL);

        private bool IsDesiredUrl(string url)
        {
            // With a return URL the match must be exact. Without one,
            // ".../account/manage-products-and-services/agreements" matches, but the same path
            // with "?returnUrl=..." does not.
            if (!_returnUrl.IsNullOrEmpty())
                return url.Equals(_returnUrl);
            else
                return url.Contains(DESIRED_URL) && !url.Contains(RETURN_URL_PARAM);
        }

        private async Task OnHandleWebUrlNavigatingAndOpenExternallyAsync(string url)
        {
            // Ensure the URL is not empty or null before attempting to navigate.
            if (!url.IsNullOrEmpty())
                await _browser.OpenAsync(url); // Open the URL in the browser.
        }

        #endregion
    }
}
