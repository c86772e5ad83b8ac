/*
 * Renders CustomWebView on Android. It enables JavaScript, sets the viewport scale, and injects a
 * script on every finished page. It also keeps the hosting ScrollView scrolled so the focused
 * field stays clear of the soft keyboard. Two sources report the focused element's bottom to
 * ScrollToCursor: the keyboard service's toggle handler, and the injected script through JSBridge.
 * ExtendedWebViewClient reports navigation events to the Forms element. It also starts a timer
 * that keeps adjusting the element's HeightRequest to the page content. _keyboardHeight and
 * _initialScale are shared by the keyboard handler, the bridge callbacks and the scroll
 * arithmetic.
 */
using Android.Content;
using Android.Webkit;
using Android.Views.InputMethods;
using DryIoc;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Application = Android.App.Application;
using WebView = Xamarin.Forms.WebView;
using GalroNex.Pantheon.Droid.Renderers;
using System.Timers;
using GalroNex.Pantheon.Core.Abstractions.Base;

[assembly: ExportRenderer(typeof(CustomWebView), typeof(CustomWebViewRenderer))]

namespace GalroNex.Pantheon.Droid.Renderers
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        private const int RENDERING_DELAY_IN_MS = 100;
        /// <summary>
        /// Period of the timer that polls the page content height after the first page has
        /// finished.
        /// </summary>
        private const int SIZE_UPDATE_DELAY_IN_MS = 500;
        /// <summary>
        /// Evaluated when the keyboard opens. The result is the focused element's bottom edge in
        /// page coordinates, which ScrollToCursor multiplies by _initialScale.
        /// </summary>
        private const string DOCUMENT_ACTIVE_ELEMENT_BOTTOM = "document.activeElement.getBoundingClientRect().bottom";
        /// <summary>
        /// Subtracted from the keyboard height in the scroll target, so each scroll lands 60 units
        /// further down than a plain keyboard-height offset would.
        /// </summary>
        private const int BOTTOM_PADDING = 60;

        /// <summary>
        /// Subscribed in the constructor and unsubscribed in Dispose.
        /// </summary>
        private readonly IKeyboardService _keyboardService;
        /// <summary>
        /// Holds the last height reported while the keyboard is shown, and 0 while it is hidden.
        /// FocusedCallbackAction only scrolls while this is above 0.
        /// </summary>
        private double _keyboardHeight;
        private CustomWebView _customVebView;
        /// <summary>
        /// Stays 1 unless GetJavaScriptFunctinon lowers it for narrow screens on 3DS views. It is
        /// set when the web view client is built.
        /// </summary>
        private double _initialScale;

        public CustomWebViewRenderer(Context context) : base(context)
        {
            _initialScale = 1;
            // The scope lives only for the resolve. The event subscription made here outlives it
            // until Dispose.
            using (var scope = Core.Abstractions.Application.AppContainer.Instance.OpenScope())
            {
                _keyboardService = scope.Resolve<IKeyboardService>();
                _keyboardService.KeyboardToggled += KeyboardService_KeyboardToggled;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // The injected script and both jsBridge callbacks depend on JavaScript being
                // enabled.
                Control.Settings.JavaScriptEnabled = true;

                // 3DS challenge views whose provider id is not 1008 get a wide viewport and the
                // injected meta tag. All other views get a fixed initial scale instead.
                if (Element is ThreeDsChallengeWebView threeDsChallengeWebView && threeDsChallengeWebView.PaymentProviderId != 1008)
                {
                    Control.Settings.UseWideViewPort = true;
                }
                else
                {
                    var density = DeviceDisplay.MainDisplayInfo;
                    // Example: a screen 1080 pixels wide at density 3 is 360 units wide, which is
                    // under 375, so the scale is 1080 / 375 = 2.88 and SetInitialScale gets 288.
                    // At density 2.5 the screen is 432 units wide, so the density itself is used
                    // and the call gets 250.
                    var deviceDensity = density.Width / density.Density <= 375 ? (density.Width / 375) : density.Density;
                    Control.SetInitialScale((int)(deviceDensity * 100));
                }
            }

            // A replaced element loses its unfocus handler, and the native view loses the bridge,
            // before a new bridge is added under the same name.
            if (e.OldElement != null)
            {
                if (e.OldElement is CustomWebView customWebView)
                {
                    customWebView.Unfocused -= CustomWebViewOnUnfocused;
                }

                Control.RemoveJavascriptInterface("jsBridge");
            }

            if (e.NewElement != null)
            {
                if (e.NewElement is CustomWebView newWebView)
                {
                    newWebView.Unfocused += CustomWebViewOnUnfocused;
                    // Kept for ScrollToCursor, which adds this view's FocusedElementAddedValue to
                    // the scroll target.
                    _customVebView = newWebView;
                }

                // The injected script calls openInBrowser and focusedCallbackAction through this
                // name.
                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");
            }
        }

        protected override WebViewClient GetWebViewClient()
        {
            var javaScriptFunction = GetJavaScriptFunctinon();
            // Wraps the script in an immediately invoked function inside a javascript: URL. The
            // braces are doubled because of string.Format. Building the script also sets
            // _initialScale as a side effect.
            return new ExtendedWebViewClient(Element, this, string.Format("javascript:(function(){{{0}}})();", javaScriptFunction));
        }

        private string GetJavaScriptFunctinon()
        {
            StringBuilder stringBuilder = new StringBuilder();

            var density = DeviceDisplay.MainDisplayInfo;
            var deviceWidth = density.Width / density.Density;

            // Same condition as in OnElementChanged. For these views a viewport meta tag is added
            // whose layout width is never below 550.
            if (Element is ThreeDsChallengeWebView threeDsChallengeWebView && threeDsChallengeWebView.PaymentProviderId != 1008)
            {
                // Example: a screen 360 units wide gives scale round(360 / 550, 4) = 0.6545 and
                // width 550. A screen 600 units wide gives scale 1 and width 600.
                _initialScale = deviceWidth <= 550 ? Math.Round(deviceWidth / 550, 4) : 1;
                var width = deviceWidth > 550 ? deviceWidth : 550;

                // Numbers are formatted with the invariant culture so the meta content always uses
                // a dot as the decimal mark.
                stringBuilder.Append("var meta = document.createElement('meta'); " +
                                                                                "meta.setAttribute('name', 'viewport'); " +
                                                                                "meta.setAttribute('content', 'width=" + width.ToString(CultureInfo.InvariantCulture) + ", initial-scale=" + _initialScale.ToString(CultureInfo.InvariantCulture) + ", user-scalable=yes'); " +
                                                                                "document.getElementsByTagName('head')[0].appendChild(meta);");

                // Gives the iframe with this id a fixed height of 900px.
                stringBuilder.Append(@"var iFrame = document.getElementById('wp-cl-custom-html-iframe');
                                            iFrame.style[""height""] = ""900px"";");
            }

            // For the first element with class Normal, the inline onclick text is removed and
            // kept. A click listener then hands that text to jsBridge.openInBrowser instead of
            // running it in the page.
            stringBuilder.Append(@"var codeLink = document.getElementsByClassName('Normal')[0];
                                        if(codeLink != null){
                                            var onClickAttr = codeLink.getAttribute('onclick');
                                            codeLink.removeAttribute('onClick');
        
                                            function linkClick()
                                            {
                                                jsBridge.openInBrowser(onClickAttr);
                                            }
                                            codeLink.removeEventListener('click', linkClick);
                                            codeLink.addEventListener('click', linkClick);
                                        }");
            // A capture-phase focusin listener reports the focused element's bottom on every focus
            // move, so scrolling follows focus while the keyboard stays open.
            stringBuilder.Append(@"document.addEventListener('focusin', function() { 
							jsBridge.focusedCallbackAction(document.activeElement.getBoundingClientRect().bottom);
						}, true);");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Hides the soft keyboard through this view's window token when the Forms element loses
        /// focus.
        /// </summary>
        private void CustomWebViewOnUnfocused(object sender, FocusEventArgs e)
        {
            var imm = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
            imm?.HideSoftInputFromWindow(WindowToken, HideSoftInputFlags.None);
        }

        /// <summary>
        /// On show, the height is stored before the page is queried, because ScrollToCursor
        /// compares against it. On hide, the height drops to 0 and no scrolling happens.
        /// </summary>
        private void KeyboardService_KeyboardToggled(double height, bool isVisible)
        {
            if (isVisible)
            {
                _keyboardHeight = height;
                Control.EvaluateJavascript(DOCUMENT_ACTIVE_ELEMENT_BOTTOM, new JavascriptResult(async (result) =>
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        // Parsed with the invariant culture; the number JavaScript returns uses a
                        // dot as the decimal mark.
                        if (double.TryParse(result, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                        {
                            await ScrollToCursor(value, true);
                        }
                    }
                }));
            }
            else
            {
                _keyboardHeight = 0;
            }
        }

        /// <summary>
        /// Walks up Parent links to the nearest ScrollView ancestor and returns null when there is
        /// none. The starting element itself is never returned.
        /// </summary>
        private ScrollView GetScrollView(Element view)
        {
            if (view == null)
            {
                return null;
            }

            if (view.Parent is ScrollView scrollView)
            {
                return scrollView;
            }

            return GetScrollView(view.Parent);
        }

        private async Task ScrollToCursor(double bottom, bool animated)
        {
            var scrollView = GetScrollView(Element);
            if (scrollView != null)
            {
                var marginValue = _customVebView?.FocusedElementAddedValue ?? 0;
                var position = bottom * _initialScale;

                // Example: bounds top 100, margin 20, scaled bottom 400 and keyboard 300 give a
                // target of 100 + 20 + 400 - (300 - 60) = 280.
                var absoluteScrollTo = Element.Bounds.Top + marginValue + position - (_keyboardHeight - BOTTOM_PADDING);

                // Scrolls only when the scaled bottom is at or below the keyboard height. With a
                // 300 keyboard, a bottom of 250 leaves the scroll position unchanged.
                if (position >= _keyboardHeight)
                    await scrollView.ScrollToAsync(0, absoluteScrollTo, animated);
            }
        }

        /// <summary>
        /// Unsubscribes from the keyboard service so the service no longer holds or calls this
        /// renderer after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_keyboardService != null)
            {
                _keyboardService.KeyboardToggled -= KeyboardService_KeyboardToggled;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exposed to page JavaScript as jsBridge. It holds the renderer only through a weak
        /// reference, so the bridge does not keep the renderer alive.
        /// </summary>
        private class JSBridge : Java.Lang.Object
        {
            private readonly WeakReference<CustomWebViewRenderer> _webViewRenderer;
            private readonly ITelemetryService _telemetryService;
            private string _openInBrowserLink;
            /// <summary>
            /// Set while a browser launch is pending. Further openInBrowser calls are ignored until
            /// 200 ms after the browser call returns.
            /// </summary>
            private bool _browserInProgress;

            public JSBridge(CustomWebViewRenderer renderer)
            {
                _webViewRenderer = new WeakReference<CustomWebViewRenderer>(renderer);

                using (var scope = Core.Abstractions.Application.AppContainer.Instance.OpenScope())
                {
                    _telemetryService = scope.Resolve<ITelemetryService>();
                }
            }

            /// <summary>
            /// Both attributes are needed for the WebView to expose this method to JavaScript under
            /// the name openInBrowser.
            /// </summary>
            [Android.Webkit.JavascriptInterface]
            [Java.Interop.Export("openInBrowser")]
            public void OpenInBrowser(string data)
            {
                if (_browserInProgress)
                {
                    return;
                }

                _browserInProgress = true;

                // The link is built once per bridge from the second quote-delimited segment of the
                // onclick text, appended to a fixed prefix. Later calls reuse it. Example: f('/x')
                // splits into f(, /x and ), so /x is appended.
                if (_openInBrowserLink == null && !string.IsNullOrEmpty(data))
                {
                    _openInBrowserLink = $"https://eu.gcsip.com/orb/jsp{data.Split("'").ElementAtOrDefault(1)}";
                }

                // Not awaited. RedirectToSystemBrowser catches its own exceptions and reports them
                // to telemetry.
                RedirectToSystemBrowser().FireAndForgetSafeAsync();
            }

            [Android.Webkit.JavascriptInterface]
            [Java.Interop.Export("focusedCallbackAction")]
            public void FocusedCallbackAction(double result)
            {
                // Ignored once the renderer has been collected or while the keyboard is hidden.
                // JavaScript interface calls arrive off the UI thread, so the scroll is posted to
                // the main thread.
                if (_webViewRenderer.TryGetTarget(out CustomWebViewRenderer cwv) && cwv._keyboardHeight > 0)
                {
                    MainThread.BeginInvokeOnMainThread(() => cwv.ScrollToCursor(result, false).FireAndForgetSafeAsync());
                }
            }

            private async Task RedirectToSystemBrowser()
            {
                try
                {
                    await Xamarin.Essentials.Browser.OpenAsync(_openInBrowserLink);

                    // The short pause after the browser call keeps an immediate second click from
                    // starting another launch.
                    await Task.Delay(200);

                    _browserInProgress = false;
                }
                catch (Exception ex)
                {
                    _telemetryService?.TrackError(ex);
                }
            }
        }

        /// <summary>
        /// Reports Navigating and Navigated to the Forms element, runs the injected script after
        /// each finished page, and owns the height-polling timer.
        /// </summary>
        private class ExtendedWebViewClient : WebViewClient
        {
            private readonly WebView _webView;
            private readonly string _javaScript;
            /// <summary>
            /// URL of the last finished page whose result was Cancel. A later Failure on that same
            /// URL sends no Navigated event.
            /// </summary>
            private string _lastUrlNavigatedCancel;

            private CustomWebViewRenderer _webViewRenderer;
            private Timer _timer;
            /// <summary>
            /// Result for the next Navigated event. OnPageStarted resets it, and OnReceivedError
            /// can change it before the page finishes.
            /// </summary>
            private WebNavigationResult _navigationResult = WebNavigationResult.Success;

            public ExtendedWebViewClient(WebView webView, CustomWebViewRenderer webViewRenderer, string javaScript)
            {
                _javaScript = javaScript;
                _webView = webView;
                _webViewRenderer = webViewRenderer;
            }

            /// <summary>
            /// Used by the Android runtime to wrap an existing Java instance. The fields stay
            /// unset, so the renderer null checks make every callback return early.
            /// </summary>
            protected ExtendedWebViewClient(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// With no renderer, the navigation counts as cancelled.
            /// </summary>
            private bool SendNavigatingCanceled(string url) => _webViewRenderer?.SendNavigatingCanceled(url) ?? true;

            public override void OnPageStarted(Android.Webkit.WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                // Empty URLs and the bundled asset root are not reported as navigations.
                if (_webViewRenderer?.Element == null || string.IsNullOrWhiteSpace(url) || url == "file:///android_asset/")
                {
                    return;
                }

                var cancel = false;
                // A URL the renderer itself cancelled passes once without asking the element
                // again. UrlCanceled is then cleared in either case.
                if (!url.Equals(_webViewRenderer.UrlCanceled, StringComparison.OrdinalIgnoreCase))
                {
                    cancel = SendNavigatingCanceled(url);
                }
                _webViewRenderer.UrlCanceled = null;

                if (cancel)
                {
                    _navigationResult = WebNavigationResult.Cancel;
                    view.StopLoading();
                    return;
                }

                // Each new page starts from a height request of 250, and the timer then moves it
                // toward the content height.
                _webView.HeightRequest = 250;
                _navigationResult = WebNavigationResult.Success;

                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                if (_webViewRenderer?.Element == null || url == "file:///android_asset/")
                {
                    return;
                }

                // Created on the first finished page only. It keeps firing for all later pages
                // until the client is disposed.
                if (_timer == null)
                {
                    _timer = new Timer(SIZE_UPDATE_DELAY_IN_MS);
                    _timer.Elapsed += UpdateSizeCallback;
                    _timer.AutoReset = true;
                    _timer.Enabled = true;
                }

                var source = new UrlWebViewSource { Url = url };
               
                // While IgnoreSourceChanges is set, assigning Source to the URL just loaded does
                // not make the renderer load it again.
                _webViewRenderer.IgnoreSourceChanges = true;
                _webViewRenderer.ElementController.SetValueFromRenderer(WebView.SourceProperty, source);
                _webViewRenderer.IgnoreSourceChanges = false;

                var sendDidNavigate = _navigationResult != WebNavigationResult.Failure ||
                                          !url.Equals(_lastUrlNavigatedCancel, StringComparison.OrdinalIgnoreCase);

                // Remembered for the check above on the next finished page, and cleared for any
                // other result.
                _lastUrlNavigatedCancel = _navigationResult == WebNavigationResult.Cancel ? url : null;

                if (sendDidNavigate)
                {
                    var args = new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, _navigationResult);
                    _webViewRenderer.ElementController.SendNavigated(args);
                }

                _webViewRenderer.UpdateCanGoBackForward();
                base.OnPageFinished(view, url);

                // Runs after the base handler on each reported page, so every page gets the
                // viewport tag, link rewiring and focusin listener.
                view.EvaluateJavascript(_javaScript, null);
            }

            public override void OnReceivedError(Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
            {
                // Any error marks the next Navigated result as Failure. Only a connect timeout is
                // reported as Timeout instead.
                _navigationResult = WebNavigationResult.Failure;

                var errorCode = error.ErrorCode;

                if (errorCode == ClientError.ConnectTimeout)
                {
                    _navigationResult = WebNavigationResult.Timeout;
                }

                base.OnReceivedError(view, request, error);   
            }
             
            /// <summary>
            /// System.Timers.Timer raises Elapsed on a thread-pool thread, so all view access is
            /// marshalled to the main thread.
            /// </summary>
            private void UpdateSizeCallback(object sender, ElapsedEventArgs e)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    if (_webView == null || _webViewRenderer?.Control == null)
                    {
                        return;
                    }

                    // On the Elavon add-card page, a page script supplies the height instead. The
                    // repeating timer becomes a one-shot 1000 ms timer, restarted only after each
                    // script result arrives, so polls never overlap.
                    if (_webView.BindingContext is AddCreditDebitCardPageViewModel viewModel && viewModel.PaymentManager.PaymentProvider == PaymentProviderType.Elavon)
                    {
                        if (_timer != null)
                        {
                            _timer.Stop();
                            _timer.AutoReset = false;
                            _timer.Interval = 1000;
                        }

                        // Sums the footer, main and header heights when the footer exists, and
                        // otherwise uses the body's scroll height. The last expression's value
                        // becomes the script result.
                        const string javaScript = "var footer = document.getElementById('footerWrapper');" +
                                                  "if (footer != null){footer.getBoundingClientRect().height + document.getElementById('main').getBoundingClientRect().height + document.getElementById('header').getBoundingClientRect().height;}" +
                                                  "else{document.body.scrollHeight;}";

                        _webViewRenderer.Control.EvaluateJavascript(javaScript, new JavascriptResult((result) =>
                        {
                            if (!string.IsNullOrEmpty(result))
                            {
                                if (double.TryParse(result, NumberStyles.Float, CultureInfo.InvariantCulture, out var resultDouble))
                                {
                                    UpdateWebViewHeight(resultDouble);
                                }
                            }

                            _timer?.Start();
                        }));
                        return;
                    }

                    // Every other page uses the native WebView's ContentHeight.
                    UpdateWebViewHeight(_webViewRenderer.Control.ContentHeight);
                }); 
            }

            private void UpdateWebViewHeight(double contentHeight) 
            {
                // Zero or negative heights and changes of 10 or less are ignored. Example: with a
                // request of 500, content 508 keeps 500, while content 520 sets 520.
                if (contentHeight > 0 && Math.Abs(_webView.HeightRequest - contentHeight) > 10)
                {
                    _webView.HeightRequest = contentHeight;
                }
            }

            protected override void Dispose(bool disposing)
            {
                // Detaches and releases the timer so its callback stops touching the view, and
                // drops the renderer reference.
                base.Dispose(disposing);
                if (disposing)
                {
                    if (_timer != null)
                    {
                        _timer.Elapsed -= UpdateSizeCallback;
                        _timer.Enabled = false;
                        _timer.Dispose();
                        _timer = null;
                    }

                    _webViewRenderer = null;
                }
            }
        }

        /// <summary>
        /// Adapts EvaluateJavascript's Java callback to a C# action by passing the result as a
        /// string. A number arrives as text such as 412.5, and a missing value as the text null,
        /// which TryParse rejects.
        /// </summary>
        private class JavascriptResult : Java.Lang.Object, IValueCallback 
        {
            private readonly Action<string> _callback;

            public JavascriptResult(Action<string> callback) 
            {
                _callback = callback;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                _callback?.Invoke(Convert.ToString(value));
            }
        }
    }
}
