using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A web view that reports its navigations to commands: the start (WebNavigatingEventArgs and the
    /// new address) and the end (WebNavigatedEventArgs). The session, cookie, user-agent and callback
    /// settings are for the platform's web view.
    /// </summary>
    public class HybridWebView : WebView
    {
        public static readonly BindableProperty WebNavigationStartedCommandProperty =
            BindableProperty.Create(nameof(WebNavigationStartedCommand), typeof(ICommand), typeof(HybridWebView));

        public static readonly BindableProperty WebNavigationFinishedCommandProperty =
            BindableProperty.Create(nameof(WebNavigationFinishedCommand), typeof(ICommand), typeof(HybridWebView));

        public static readonly BindableProperty UrlChangedCommandProperty =
            BindableProperty.Create(nameof(UrlChangedCommand), typeof(ICommand), typeof(HybridWebView));

        public static readonly BindableProperty HandleCallbackUrlProperty =
            BindableProperty.Create(nameof(HandleCallbackUrl), typeof(bool), typeof(HybridWebView), false);

        public static readonly BindableProperty CallbackUrlProperty =
            BindableProperty.Create(nameof(CallbackUrl), typeof(string), typeof(HybridWebView));

        public static readonly BindableProperty CustomUserAgentProperty =
            BindableProperty.Create(nameof(CustomUserAgent), typeof(string), typeof(HybridWebView));

        public static readonly BindableProperty ClearSessionProperty =
            BindableProperty.Create(nameof(ClearSession), typeof(bool), typeof(HybridWebView), false);

        public static readonly BindableProperty SaveLoginCookiesProperty =
            BindableProperty.Create(nameof(SaveLoginCookies), typeof(bool), typeof(HybridWebView), false);

        public HybridWebView()
        {
            Navigating += (sender, e) =>
            {
                Execute(UrlChangedCommand, e.Url);
                Execute(WebNavigationStartedCommand, e);
            };
            Navigated += (sender, e) => Execute(WebNavigationFinishedCommand, e);
        }

        public ICommand WebNavigationStartedCommand
        {
            get => (ICommand)GetValue(WebNavigationStartedCommandProperty);
            set => SetValue(WebNavigationStartedCommandProperty, value);
        }

        public ICommand WebNavigationFinishedCommand
        {
            get => (ICommand)GetValue(WebNavigationFinishedCommandProperty);
            set => SetValue(WebNavigationFinishedCommandProperty, value);
        }

        public ICommand UrlChangedCommand
        {
            get => (ICommand)GetValue(UrlChangedCommandProperty);
            set => SetValue(UrlChangedCommandProperty, value);
        }

        public bool HandleCallbackUrl
        {
            get => (bool)GetValue(HandleCallbackUrlProperty);
            set => SetValue(HandleCallbackUrlProperty, value);
        }

        public string CallbackUrl
        {
            get => (string)GetValue(CallbackUrlProperty);
            set => SetValue(CallbackUrlProperty, value);
        }

        public string CustomUserAgent
        {
            get => (string)GetValue(CustomUserAgentProperty);
            set => SetValue(CustomUserAgentProperty, value);
        }

        public bool ClearSession
        {
            get => (bool)GetValue(ClearSessionProperty);
            set => SetValue(ClearSessionProperty, value);
        }

        public bool SaveLoginCookies
        {
            get => (bool)GetValue(SaveLoginCookiesProperty);
            set => SetValue(SaveLoginCookiesProperty, value);
        }

        private static void Execute(ICommand command, object parameter)
        {
            if (command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }
    }
}
