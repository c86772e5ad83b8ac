/*
 * Hosts a captcha in an Android WebView and passes its result back to the shared
 * CaptchaHybridWebView element. When an element attaches, the renderer registers a CaptchaJSBridge
 * named jsBridge. On a worker thread it then reads the provider's HTML page from the app assets,
 * fills in the site key and two-letter language, and loads the page on the main thread. Script in
 * the page calls jsBridge.invokeAction with JSON. The bridge hands a token to the element's
 * TokenUpdatedCommand or logs an error. Links containing "privacy" or "terms" are blocked inside
 * the view.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Webkit;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Captcha;
using Java.Interop;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Platform.Android;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class CaptchaHybridWebViewRendererDroid : WebViewRenderer
    {
        private const string RECAPTCHA_HTML_URI = "Captcha/GoogleRecaptchaDroid.html";
        private const string HCAPTCHA_HTML_URI = "Captcha/HCaptchaDroid.html";
        private const string BASEURL = "http://127.0.0.1";

        private readonly IUiConfigurationRemoteService _configuration;
        private readonly ITelemetryService _telemetryService;
        private readonly ISettings _settings;
        private readonly IExceptionHandler _exceptionHandler;

        public CaptchaHybridWebViewRendererDroid(Context context) : base(context)
        {
            using var resolverContext = DryIoc.ResolverContext.OpenScope(AppContainer.Instance);

            _telemetryService = resolverContext.Resolve<ITelemetryService>();
            _configuration = resolverContext.Resolve<IUiConfigurationRemoteService>();
            _exceptionHandler = resolverContext.Resolve<IExceptionHandler>();
            _settings = resolverContext.Resolve<ISettings>();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Detaching undoes what the NewElement branch sets up, so the native WebView keeps no
            // bridge bound to the old element and no handler on its navigation.
            if (e.OldElement != null)
            {
                Control.RemoveJavascriptInterface("jsBridge");
                e.OldElement.Navigating -= OnNavigating;
            }

            if (e.NewElement != null)
            {
                e.NewElement.Navigating += OnNavigating;

                Control.Settings.SetSupportMultipleWindows(false);
                Control.SetBackgroundColor(Color.FromRgba(0, 0, 0, 0).ToAndroid());
                // The bridge holds the element itself, so one is created for each attached
                // element. "jsBridge" must match the name removed on detach. The cast throws if
                // the element is not a CaptchaHybridWebView.
                Control.AddJavascriptInterface(new CaptchaJSBridge((CaptchaHybridWebView)Element, _telemetryService, _exceptionHandler), "jsBridge");

                // This runs off the UI thread so the asset read does not block it. The bridge is
                // registered first, so it exists before the page loads.
                Task.Run(LoadCaptchaHtml);
            }
        }

        private void OnNavigating(object sender, Xamarin.Forms.WebNavigatingEventArgs e)
        {
            // Prevent the navigation for urls we don't want
            if (e.Url.Contains("privacy") || e.Url.Contains("terms"))
            {
                // Cancelling keeps the captcha view on its page. Only for hCaptcha is the link
                // then opened in the system browser; for reCAPTCHA it is dropped.
                e.Cancel = true;

                if (Element is CaptchaHybridWebView captchaHybridWebView && captchaHybridWebView.CaptchaProvider == CaptchaProvider.HCaptcha)
                    Browser.OpenAsync(e.Url, BrowserLaunchMode.SystemPreferred);
            }
        }

        private async Task LoadCaptchaHtml()
        {
            // Only a visible element gets a page. This is the only load, so an element that is
            // hidden when attached stays blank.
            if (Element is CaptchaHybridWebView captchaHybridWebView && captchaHybridWebView.IsVisible)
            {
                var captchaHtmlUri = captchaHybridWebView.CaptchaProvider == CaptchaProvider.HCaptcha ? HCAPTCHA_HTML_URI : RECAPTCHA_HTML_URI;
                var siteKey = captchaHybridWebView.CaptchaProvider == CaptchaProvider.HCaptcha ? _configuration.UiConfiguration.HCaptchaSiteKey : _configuration.UiConfiguration.GooglereCaptchaSiteKey;
                string html = "";

                AssetManager assets = Android.App.Application.Context.Assets;
                using (StreamReader sr = new StreamReader(assets.Open(captchaHtmlUri)))
                {
                    html = await sr.ReadToEndAsync();

                    // This is plain text substitution. For a culture such as fr-CA the language
                    // value is "fr". A placeholder missing from the asset leaves the page
                    // unchanged there.
                    var formattedHtml = html.Replace("{apiKey}", siteKey)
                                           .Replace("{languagekey}", _settings.CurrentCultureInfo.TwoLetterISOLanguageName);

                    DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                    {
                        // We need to specify the baseUrl so that the browser allows the captcha to be run on khiosks
                        Control.LoadDataWithBaseURL(BASEURL, formattedHtml, "text/html", "UTF-8", null);
                    });
                }
            }
        }
    }

    internal class CaptchaJSBridge : Java.Lang.Object
    {
        private readonly CaptchaHybridWebView _hybridWebView;
        private readonly ITelemetryService _telemetryService;
        private readonly IExceptionHandler _exceptionHandler;

        public CaptchaJSBridge(CaptchaHybridWebView hybridWebView, ITelemetryService telemetryService, IExceptionHandler exceptionHandler)
        {
            _exceptionHandler = exceptionHandler;
            _hybridWebView = hybridWebView;
            _telemetryService = telemetryService;
        }

        /// <summary>
        /// Both attributes are needed for page script to call this as invokeAction. Android runs
        /// such calls on a background thread, not the UI thread.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            try
            {
                var captchaResult = JsonConvert.DeserializeObject<Dictionary<string, object>>(data);

                // Expects JSON such as {"token":"abc"}, which runs TokenUpdatedCommand with "abc"
                // without awaiting it. "token" wins if both keys are present, and a payload with
                // neither key is ignored.
                if (captchaResult.TryGetValue("token", out var token))
                    _hybridWebView.TokenUpdatedCommand.ExecuteAsync((string)token).FireAndForgetSafeAsync(_exceptionHandler);
                else if (captchaResult.TryGetValue("error", out var error))
                    _telemetryService.TrackError(new Exception($"Captcha error: {error}"));
            }
            catch (Exception ex)
            {
                // Malformed JSON, a JSON null or a non-string token all end up here and are logged
                // with the raw data.
                _telemetryService.TrackError(new Exception($"Error in CaptchaJSBridge.InvokeAction. Data parameter: {data}", ex));
            }
        }
    }
}
