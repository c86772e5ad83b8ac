/*
 * Hosts a HybridWebView in an Android WebView with JavaScript enabled, and links page script and
 * .NET in both directions. Page script calls the "jsBridge" interface, whose JSBridge object
 * passes the data to the element's InvokeAction on the main thread. The web view client receives a
 * script that defines invokeCSharpAction for pages to call. In the other direction, the
 * EvaluateJavascript delegate set on the element runs script on the main thread and waits for its
 * result. Local URIs resolve under the app's asset folder, and changes to element properties
 * reload the page or update the user agent.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Android.Webkit;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Droid.Renderers.Controls;
using Java.Interop;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

namespace GalroNex.Pantheon.Droid.Renderers
{
  /// <summary>
  /// Hybrid web view renderer
  /// </summary>
  /// <seealso cref="Xamarin.Forms.Platform.Android.WebViewRenderer" />
  public class HybridWebViewRenderer : WebViewRenderer
  {
    /// <summary>
    /// Page-side helper that forwards its argument to the native bridge registered as "jsBridge".
    /// It is handed to the web view client as a javascript: URL.
    /// </summary>
    const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

    public HybridWebViewRenderer(Android.Content.Context context) : base(context)
    {
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
    {
      base.OnElementChanged(e);

      // Detaching removes the bridge and lets the old element release its own resources.
      if (e.OldElement != null)
      {
        Control.RemoveJavascriptInterface("jsBridge");
        ((HybridWebView)e.OldElement).Cleanup();
      }
      if (e.NewElement != null)
      {
        var hybridWebView = (HybridWebView)Element;
        Control.Settings.SetSupportMultipleWindows(true);
        Control.Settings.JavaScriptEnabled = true;
        Control.Settings.LoadWithOverviewMode = true;
        Control.Settings.UseWideViewPort = true;
        Control.Settings.UserAgentString = hybridWebView.CustomUserAgent;
        Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");

        // When both URIs are set, both loads are issued: the local one first, then the remote one.
        if (hybridWebView.LocalUri != null)
        {
          Control.LoadUrl("file:///android_asset/" + hybridWebView.LocalUri);
        }
        if (hybridWebView.RemoteUri != null)
        {
          Control.LoadUrl(hybridWebView.RemoteUri);
        }
        // Posts the evaluation to the main thread, where the WebView callback stores the result
        // and signals the event. A thread-pool thread blocks on WaitOne, so the caller awaits
        // without blocking the UI thread. The returned string is whatever the WebView passes to
        // the callback.
        hybridWebView.EvaluateJavascript = async (js) =>
        {
          var reset = new ManualResetEvent(false);
          var response = string.Empty;
          MainThread.BeginInvokeOnMainThread(() =>
          {
            Control?.EvaluateJavascript(js, new JavascriptCallback((r) =>
            {
              response = r;
              reset.Set();
            }));
          });

          await System.Threading.Tasks.Task.Run(() => reset.WaitOne());
          return response;
        };

        // A cleared session disables caching, wipes history, cache and form data, and turns off
        // saving of passwords and form data for this control.
        if (hybridWebView.ClearSession)
        {
          Control.Settings.CacheMode = CacheModes.NoCache;
          Control.ClearHistory();
          Control.ClearCache(true);
          Control.ClearFormData();
          Control.Settings.SavePassword = false;
          Control.Settings.SaveFormData = false;
        }
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      base.OnElementPropertyChanged(sender, e);

      if (Element == null)
      {
        return;
      }

      if (e.PropertyName == nameof(HybridWebView.LocalUri))
      {
        Control.LoadUrl("file:///android_asset/" + ((HybridWebView)Element).LocalUri);
      }
      else if (e.PropertyName == nameof(HybridWebView.RemoteUri))
      {
        var uri = ((HybridWebView)Element).RemoteUri;
        Control.LoadUrl(uri);
      }
      else if (e.PropertyName == nameof(HybridWebView.CustomUserAgent))
      {
        Control.Settings.UserAgentString = ((HybridWebView)Element).CustomUserAgent;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        ((HybridWebView)Element).Cleanup();
      }
      base.Dispose(disposing);
    }

    protected override FormsWebChromeClient GetFormsWebChromeClient()
    {
      return new CustomWebChromeClient(this);
    }

    protected override global::Android.Webkit.WebViewClient GetWebViewClient()
    {
      return new JavascriptWebViewClient(this, $"javascript: {JavascriptFunction}");
    }
  }

  /// <summary>
  /// JS bridge
  /// </summary>
  /// <seealso cref="Java.Lang.Object" />
  internal class JSBridge : Java.Lang.Object
  {
    /// <summary>
    /// A weak reference, so the bridge object held by the WebView does not keep the renderer alive.
    /// InvokeAction does nothing once the renderer has been collected.
    /// </summary>
    readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

    public JSBridge(HybridWebViewRenderer hybridRenderer)
    {
      hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
    }

    /// <summary>
    /// Export publishes the method to page script as jsBridge.invokeAction. Android calls interface
    /// methods off the UI thread, so the element call is posted to the main thread.
    /// </summary>
    [JavascriptInterface]
    [Export("invokeAction")]
    public void InvokeAction(string data)
    {
      if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out HybridWebViewRenderer hybridRenderer))
      {
        MainThread.BeginInvokeOnMainThread(() =>
        {
          ((HybridWebView)(hybridRenderer.Element)).InvokeAction(data);
        });
      }
    }
  }
}
