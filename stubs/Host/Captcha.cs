// Part of the host stand-in for the phone/Android head: what CaptchaHybridWebViewRendererDroid does. It loads the captcha page of the view's
// provider (the backend stand-in serves it in place of the head's assets) without asking the page first, and the page's "jsbridge:invokeAction?"
// link hands its JSON to the view as the renderer's jsBridge does: a token goes to TokenUpdatedCommand.
using System;
using System.Collections.Generic;
using DryIoc;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Models.Models.Captcha;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Host
{
    static class Captcha
    {
        const string Bridge = "jsbridge:invokeAction?";

        /// <summary>The captcha page's address for a visible captcha view; null for other web views.</summary>
        public static string Page(WebView web) => web is CaptchaHybridWebView captcha && captcha.IsVisible
            ? AppContainer.Instance.Resolve<IConfiguration>().GetString("RestApi_BaseAddress")
              + (captcha.CaptchaProvider == CaptchaProvider.HCaptcha ? "Captcha/HCaptchaDroid.html" : "Captcha/GoogleRecaptchaDroid.html")
            : null;

        /// <summary>True when url is the page's call of the bridge; its token is handed to the view.</summary>
        public static bool Invoke(WebView web, string url)
        {
            if (web is not CaptchaHybridWebView captcha || !url.StartsWith(Bridge, StringComparison.Ordinal)) return false;
            var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(Uri.UnescapeDataString(url.Substring(Bridge.Length)));
            if (result.TryGetValue("token", out var token)) _ = captcha.TokenUpdatedCommand.ExecuteAsync((string)token);
            return true;
        }
    }
}
