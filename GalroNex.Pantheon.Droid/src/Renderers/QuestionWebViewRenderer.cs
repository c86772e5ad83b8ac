/*
 * Renders a QuestionWebView that shows HTML, sizes itself to the content and forwards in-app links
 * to shared code. On attach it points an HTML source at the app's asset folder, sets an initial
 * zoom from the screen's logical width and installs ExtendedWebViewClient. After each page load,
 * that client polls until the content has a height and copies it into HeightRequest. URLs
 * containing "mobilepagenavigation" go to NavigateToAppPageCommand instead of being loaded.
 */
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Xamarin.Forms.WebView;

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class QuestionWebViewRenderer : WebViewRenderer
    {
        private readonly ITelemetryService _telemetryService;

        public QuestionWebViewRenderer(Context context) : base(context)
        {
            using var resolverContext = DryIoc.ResolverContext.OpenScope(AppContainer.Instance);
            _telemetryService = resolverContext.Resolve<ITelemetryService>();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                Control.RemoveJavascriptInterface("jsBridge");
                Control.SetWebViewClient(null);
            }

            if (e.NewElement != null)
            {
                // Relative links and resources in the HTML then resolve against the app's asset
                // files.
                if (((QuestionWebView)e.NewElement).Source is HtmlWebViewSource source)
                    source.BaseUrl = "file:///android_asset/";

                var metrics = DeviceDisplay.MainDisplayInfo;

                // "width" determines the logical width of the device screen, while density (dpi) determines its resolution. Some devices with the same resolution have widely different screen dimensions (e.g. Samsung Galaxy S7 vs. Samsung Galaxy S7 Edge), so you need to base your layout on the screen dimensions rather than the resolution.
                var deviceScale = metrics.Width / metrics.Density <= 375 ? metrics.Width / 375 : metrics.Density;

                // At 1080 px width and density 3 the logical width is 360, which is at most 375,
                // so the scale is 1080 / 375 = 2.88 and the initial scale is 288 percent. At 1440
                // px and density 3.5 (about 411) the density is used, giving 350.
                Control.SetInitialScale((int)(deviceScale * 100)); // https://stackoverflow.com/questions/38642456/consider-dp-instead-of-px
                // This replaces the base renderer's client, so this view's navigation callbacks go
                // through ExtendedWebViewClient.
                Control.SetWebViewClient(new ExtendedWebViewClient(e.NewElement, this, _telemetryService));
            }
        }

        private sealed class ExtendedWebViewClient : WebViewClient
        {
            private readonly ITelemetryService _telemetryService;
            private readonly WebView _webView;
            private readonly QuestionWebViewRenderer _webViewRenderer;

            public ExtendedWebViewClient(WebView webView, QuestionWebViewRenderer webViewRenderer, ITelemetryService telemetryService)
            {
                _telemetryService = telemetryService;
                _webView = webView;
                _webViewRenderer = webViewRenderer;
            }

            /// <summary>
            /// Runtime constructor; it leaves all three fields null.
            /// </summary>
            public ExtendedWebViewClient(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {

            }

            public override void OnPageStarted(Android.Webkit.WebView view, string url, Bitmap favicon)
            {
                // Skips the base call for the asset base URL itself, for a blank URL, or once the
                // renderer has no element.
                if (_webViewRenderer?.Element == null ||
                    string.IsNullOrWhiteSpace(url) ||
                    url == "file:///android_asset/")
                    return;

                base.OnPageStarted(view, url, favicon);
            }

            public override async void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                if (_webView != null)
                {
                    try
                    {
                        // Resize webview to fit the content's height
                        var maxLoops = 10;

                        // The check runs at most ten times, so the wait is about one second. If
                        // the height is still 0, HeightRequest is set to 0.
                        while (view.ContentHeight == 0 && maxLoops-- > 0)
                            await Task.Delay(100);

                        _webView.HeightRequest = view.ContentHeight;
                    }
                    catch (Exception e)
                    {
                        _telemetryService.TrackError(new Exception("Error in QuestionWebView.OnPageFinished.", e));
                    }
                }

                // Because the method is async void, this runs after the polling, not when the page
                // finishes.
                base.OnPageFinished(view, url);
            }

            [Obsolete("Only for devices with API versions lower 24")]
            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
            {
                return HandleUrl(url);
            }

            [AndroidX.Annotations.RequiresApi(Value = 24)]
            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
            {
                // A request without a URL is blocked.
                if (request?.Url == null)
                    return true;

                return HandleUrl(request.Url.ToString());
            }

            /// <summary>
            /// Returning true stops the WebView from loading the URL; false lets it load normally.
            /// Blank URLs are blocked. A URL with "mobilepagenavigation" anywhere in it goes to
            /// NavigateToAppPageCommand instead of loading.
            /// </summary>
            private bool HandleUrl(string url)
            {
                if (string.IsNullOrWhiteSpace(url))
                    return true;

                if (url.Contains("mobilepagenavigation"))
                {
                    ((QuestionWebView)_webViewRenderer.Element).NavigateToAppPageCommand.SafeExecute(url);
                    return true;
                }

                return false;
            }
        }
    }
}
