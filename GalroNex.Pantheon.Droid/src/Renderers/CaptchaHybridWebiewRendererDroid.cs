/*
 * Shows a captcha page in the native Android WebView. The constructor resolves telemetry,
 * configuration, settings and exception handling from the app container; attaching a view adds a
 * JavaScript bridge and starts LoadRecaptchaHtml in the background, which reads a bundled HTML
 * asset, fills in the site key and language, and loads it on the main thread.
 */
using Android.Content;
using GalroNex.Pantheon.Common.Components;
using System;
using System.Threading.Tasks;
using Android.App;
using GalroNex.Pantheon.Core;
using DryIoc;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.IO;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class CaptchaHybridWebiewRendererDroid : WebViewRenderer
    {
        private const string CAPTCHA_HTML_URI = "Captcha/GoogleRecaptchaDroid.html";
        private const string BASEURL = "http://localhost";

        private readonly IUiConfigurationRemoteService _configuration;
        private readonly ITelemetryService _telemetryService;
        private readonly ISettings _settings;
        private readonly IExceptionHandler _exceptionHandler;

        public CaptchaHybridWebiewRendererDroid(Context context) : base(context)
        {
            // Services are resolved once inside a short-lived scope and kept in fields.
            using (var resolver = ResolverContext.OpenScope(AppContainer.Instance))
            {
                _telemetryService = resolver.Resolve<ITelemetryService>();
                _configuration = resolver.Resolve<IUiConfigurationRemoteService>();
                _exceptionHandler = resolver.Resolve<IExceptionHandler>();
                _settings = resolver.Resolve<ISettings>();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // The name must match the "jsBridge" used when the bridge is added on attach.
                Control.RemoveJavascriptInterface("jsBridge");
            }

            if (e.NewElement != null)
            {
                // Alpha 0 makes the native background fully transparent.
                Control.SetBackgroundColor(Color.FromRgba(0, 0, 0, 0).ToAndroid());
                Control.AddJavascriptInterface(new CaptchaJSBridge((CaptchaHybridWebView)Element, _telemetryService, _exceptionHandler), "jsBridge");
                // Not awaited, so attach returns before the page is read and loaded.
                Task.Run(LoadRecaptchaHtml);
            }
        }

        private async Task LoadRecaptchaHtml()
        {
            var text = "";
            var assetManager = (global::Android.App.Application.Context).Assets;
            using (var sr = new StreamReader(assetManager.Open(CAPTCHA_HTML_URI)))
            {
                text = await sr.ReadToEndAsync();
            }

            // Replaces each {apiKey} and {languagekey} placeholder; a device culture of fr-FR
            // gives "fr".
            var formattedHtml = text.Replace("{apiKey}", _configuration.UiConfiguration.GooglereCaptchaSiteKey).Replace("{languagekey}", _settings.DeviceCultureInfo.TwoLetterISOLanguageName);

            // WebView calls belong on the main thread, so the load is posted there instead of
            // running on this background task.
            Action action = () =>
            {
                Control.LoadDataWithBaseURL(BASEURL, formattedHtml, "text/html", "UTF-8", null);
            };

            action.InvokeOnMainThreadAndForget();
        }
    }
}
