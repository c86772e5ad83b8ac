using GalroNex.Pantheon.Models.Models.Captcha;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// The web view that shows the captcha of CaptchaProvider; the page's script hands the solved
    /// token to TokenUpdatedCommand.
    /// </summary>
    public class CaptchaHybridWebView : WebView
    {
        public static readonly BindableProperty CaptchaProviderProperty =
            BindableProperty.Create(nameof(CaptchaProvider), typeof(CaptchaProvider), typeof(CaptchaHybridWebView));

        public static readonly BindableProperty TokenUpdatedCommandProperty =
            BindableProperty.Create(nameof(TokenUpdatedCommand), typeof(IAsyncCommand<string>), typeof(CaptchaHybridWebView));

        public CaptchaProvider CaptchaProvider
        {
            get => (CaptchaProvider)GetValue(CaptchaProviderProperty);
            set => SetValue(CaptchaProviderProperty, value);
        }

        public IAsyncCommand<string> TokenUpdatedCommand
        {
            get => (IAsyncCommand<string>)GetValue(TokenUpdatedCommandProperty);
            set => SetValue(TokenUpdatedCommandProperty, value);
        }
    }
}
