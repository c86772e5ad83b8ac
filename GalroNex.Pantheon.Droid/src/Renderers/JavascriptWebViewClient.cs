/*
 * Extends the Forms web view client for HybridWebView. It evaluates a fixed script after every
 * page finishes. A loaded resource whose URL ends with the element's CallbackUrl raises
 * WebNavigationStartedCommand, and each history update passes the URL to UrlChangedAction. Both
 * element callbacks are posted to the main thread.
 */
using System;
using Android.Graphics;
using Android.Webkit;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

namespace GalroNex.Pantheon.Droid.Renderers
{
    internal class JavascriptWebViewClient : FormsWebViewClient
    {
        private readonly string _javascript;
        private readonly HybridWebViewRenderer _renderer;

        public JavascriptWebViewClient(HybridWebViewRenderer renderer, string javascript)
            : base(renderer) => ( _javascript, _renderer) = ( javascript, renderer);

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object; both fields stay
        /// null.
        /// </summary>
        public JavascriptWebViewClient(IntPtr javaReference, Android.Runtime.JniHandleOwnership jni)
            : base(javaReference, jni)
        {
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            view.EvaluateJavascript(_javascript, null);
        }

        public override void OnLoadResource(WebView view, string url)
        {
            base.OnLoadResource(view, url);

            if (_renderer?.Element is HybridWebView webView && webView.HandleCallbackUrl)
                if (url?.EndsWith(webView.CallbackUrl) == true)
                    MainThread.BeginInvokeOnMainThread(() => webView.WebNavigationStartedCommand.ExecuteAsync(
                        new Xamarin.Forms.WebNavigatingEventArgs(Xamarin.Forms.WebNavigationEvent.NewPage, webView.Source, url)));
        }

        public override void DoUpdateVisitedHistory(WebView view, string url, bool isReload)
        {
            base.DoUpdateVisitedHistory(view, url, isReload);

            try
            {
                // The catch covers only the scheduling; UrlChangedAction runs later on the main
                // thread, outside this try.
                if (_renderer?.Element is HybridWebView webView)
                    MainThread.BeginInvokeOnMainThread(() => webView.UrlChangedAction(url));
            }
            catch (Exception e)
            {
                using var resolverContext = DryIoc.ResolverContext.OpenScope(AppContainer.Instance);
                resolverContext.Resolve<ITelemetryService>()?.TrackError(e);
            }
        }

    }
}
