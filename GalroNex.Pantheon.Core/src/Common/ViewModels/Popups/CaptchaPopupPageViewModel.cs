using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Captcha;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Hosts the captcha web view for the given provider and completes with the solved token, or null
/// when dismissed. Links tapped inside the captcha open in the browser instead of the popup.
/// </summary>
public sealed class CaptchaPopupPageViewModel : BasePopupViewModel<string>
{
    public const string CaptchaProviderParameterKey = NavigationKeys.CaptchaProvider;

    private readonly IBrowser _browser;
    private CaptchaProvider _captchaProvider;

    public CaptchaPopupPageViewModel(IBaseService baseService, IBrowser browser) : base(baseService)
    {
        _browser = browser;

        TokenUpdatedCommand = new AsyncCommand<string>(token =>
        {
            if (!string.IsNullOrEmpty(token))
            {
                TrySetResult(token);
            }

            return Task.CompletedTask;
        });
        OpenBrowserCommand = new Command<WebNavigatingEventArgs>(OpenBrowser);
    }

    public IAsyncCommand<string> TokenUpdatedCommand { get; }

    public ICommand OpenBrowserCommand { get; }

    public CaptchaProvider CaptchaProvider
    {
        get => _captchaProvider;
        set => SetProperty(ref _captchaProvider, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        if (navigationParameters != null && navigationParameters.TryGetValue(CaptchaProviderParameterKey, out CaptchaProvider provider))
        {
            CaptchaProvider = provider;
        }
    }

    private void OpenBrowser(WebNavigatingEventArgs args)
    {
        // Only web links leave the popup; the captcha's own local page keeps loading in place.
        if (args?.Url == null || !args.Url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        args.Cancel = true;
        _ = _browser.OpenAsync(args.Url);
    }
}
