/*
 * Renders a SecureWebView with JavaScript and multiple windows enabled, using the app name as the
 * user agent. Every URL the page tries to load goes through HandleUrl. For a SecureWebView, the
 * element's NavigatingCommand is run on the main thread and the load is allowed to continue. A
 * blank URL, a null request URL, another element type or any exception cancels the load, and
 * exceptions are reported to telemetry.
 */
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Essentials.Interfaces;
using AndroidX.Annotations;
using Android.Runtime;
using Android.Webkit;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Application = Android.App.Application;

namespace GalroNex.Pantheon.Droid.Renderers
{
  /// <summary>
  /// SecureWebView renderer
  /// </summary>
  /// <seealso cref="Xamarin.Forms.Platform.Android.WebViewRenderer" />
  public class SecureWebViewRenderer : WebViewRenderer
  {
    private readonly IAppInfo _appInfo;

    public SecureWebViewRenderer(Android.Content.Context context) : base(context)
    {
      using (var scope = GalroNex.Pantheon.Core.Abstractions.Application.AppContainer.Instance.OpenScope())
      {
        _appInfo = scope.Resolve<IAppInfo>();
      }
    }

    /// <inheritdoc/>
    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
    {
      base.OnElementChanged(e);

      if (e.OldElement != null)
      {
        // Detaching removes this renderer's client from the native view.
        Control.SetWebViewClient(null);
      }

      if (e.NewElement != null)
      {
        Control.Settings.UserAgentString = _appInfo.Name;
        Control.Settings.JavaScriptEnabled = true;
        Control.Settings.SetSupportMultipleWindows(true);
        Control.SetWebViewClient(new ExtendedWebViewClient(this));
      }
    }

    /// <summary>
    /// Target web view client
    /// </summary>
    /// <seealso cref="Android.Webkit.WebViewClient" />
    private sealed class ExtendedWebViewClient : WebViewClient
    {
      /// <summary>
      /// Null when the JNI constructor creates the instance. In that case HandleUrl finds no
      /// element and cancels every load.
      /// </summary>
      private readonly SecureWebViewRenderer _webViewRenderer;

      public ExtendedWebViewClient(SecureWebViewRenderer webViewRenderer)
        => _webViewRenderer = webViewRenderer;

      public ExtendedWebViewClient(IntPtr javaReference, JniHandleOwnership transfer)
        : base(javaReference, transfer)
      {
      }

      /// <summary>
      /// Overload used only before API 24. It shares HandleUrl with the request-based overload.
      /// </summary>
      [Obsolete("Only for devices with API versions lower 24")]
      public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, string url)
      {
        return HandleUrl(url);
      }

      [RequiresApi(Value = 24)]
      public override bool ShouldOverrideUrlLoading(
        global::Android.Webkit.WebView view,
        IWebResourceRequest request)
      {
        // Returning true cancels the load, so a request without a URL is never loaded.
        if (request?.Url is null)
        {
          return true;
        }

        return HandleUrl(request.Url.ToString());
      }

      private bool HandleUrl(string url)
      {
        try
        {
          if (string.IsNullOrWhiteSpace(url))
          {
            return true;
          }

          var element = _webViewRenderer?.Element;

          if (element is SecureWebView secureWebView)
          {
            // The command runs later on the main thread with a NewPage event. HandleUrl returns
            // false at once, so the load continues whatever the command does.
            MainThread.BeginInvokeOnMainThread(() =>
            {
              var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, secureWebView.Source, url);
              ((ICommand)secureWebView.NavigatingCommand).SafeExecute(args);
            });
            return false;
          }

          return true;
        }
        catch (Exception ex)
        {
          // The error goes to telemetry when the service resolves, and returning true cancels the
          // load.
          using (var scope = AppContainer.Instance.OpenScope())
          {
            scope
              .Resolve<ITelemetryService>()
              ?.TrackError(ex);
            return true;
          }
        }
      }
    }
  }
}
