/*
 * Drives a popup that hosts a 3-D Secure challenge in a web view. Initialization reads the
 * provider id, challenge URL and headline from navigation parameters and shows the loader when a
 * URL is present. The view calls WebPageLoadingFinished to hide the loader. Before each navigation
 * it calls WebViewWillNavigate, which compares the target against configured URLs. A
 * success-redirect match sets the result to true, and an end-booking match sets it to false.
 * Either match cancels that navigation, and any other URL proceeds with the loader shown.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.PantheonResources.Constants;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

public sealed class ThreeDsChallengePopupPageViewModel:BasePopupViewModel<bool?>,
    IInitializeAwareAsync
{
    private readonly IConfiguration _configuration;
    private string _headlineText;
    private string _threeDsUrl;
    private int _paymentProviderId;
        
    public ThreeDsChallengePopupPageViewModel(
        IBaseService baseService,
        IConfiguration configuration)
        : base(baseService) =>
        _configuration = configuration;

    public string HeadlineText
    {
        get => _headlineText;
        set => SetProperty(ref _headlineText, value);
    }

    public string ThreeDsUrl
    {
        get => _threeDsUrl;
        set => SetProperty(ref _threeDsUrl, value);
    }

    public int PaymentProviderId
    {
        get => _paymentProviderId;
        set => SetProperty(ref _paymentProviderId, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        // Each parameter is optional; a missing one leaves the matching property at its current
        // value.
        if (navigationParameters.TryGetValue(ParameterNames.PaymentProviderId, out int paymentProviderId))
        {
            PaymentProviderId = paymentProviderId;
        }
            
        if (navigationParameters.TryGetValue(ParameterNames.ThreeDSChallengeUrlParameter, out string threeDsChallengeUrl))
        {
            // The loader is shown before the URL is assigned, so it is visible while the web view
            // starts loading.
            ShowLoader();
            ThreeDsUrl = threeDsChallengeUrl;
        }

        if (navigationParameters.TryGetValue(ParameterNames.ThreeDsHeadlineText, out string headlineText))
        {
            HeadlineText = headlineText;
        }
    }

    public void WebPageLoadingFinished() => HideLoader();

    /// <summary>
    /// The return value tells the web view whether to continue to the URL; false means it was
    /// intercepted.
    /// </summary>
    public bool WebViewWillNavigate(string url)
    {
        if (NavigationUrlContainsParts(url, _configuration.GetString(ConfigurationKeys.ThreeDSRedirectUrl)))
        {
            TrySetResult(true);
            HideLoader();
            return false;
        }
            
        // Either end-booking URL, app or mobile web, counts as a failed or abandoned challenge and
        // yields false.
        if (NavigationUrlContainsParts(url, _configuration.GetString(ConfigurationKeys.ThreeDSEndBookingUrl)) || 
            NavigationUrlContainsParts(url, _configuration.GetString(ConfigurationKeys.ThreeDSEndBookingMobileWebUrl)))
        {
            TrySetResult(false);
            HideLoader();
            return false;
        }
            
        ShowLoader();
    
        return true;
    }

    /// <summary>
    /// A URL matches when every piece of the configured URL, split on the separator, occurs
    /// somewhere in it. Order is not checked.
    /// </summary>
    private bool NavigationUrlContainsParts(string url, string redirectUrl)
    {
        var redirectUrlParts = redirectUrl.Split(
            AppResources.GeneralStringSeparator,
            System.StringSplitOptions.None);

        // The configured URL must contain the separator, or indexing piece 1 throws. With
        // separator S, "aSbSc" splits to "a", "b", "c". Only the second piece becomes "Sb", and
        // "c" stays bare.
        redirectUrlParts[1] = AppResources.GeneralStringSeparator + redirectUrlParts[1];

        foreach (string rUrlPart in redirectUrlParts)
        {
            if (!url.Contains(rUrlPart))
            {
                return false;
            }
        }

        return true;
    }
}
