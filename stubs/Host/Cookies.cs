// Part of the host stand-in for the phone/Android head: the web view's cookie store.
using System.Net;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace Host
{
    /// <summary>The phone's web cookies, in memory; clearing empties them.</summary>
    public sealed class CookieManager : ICookieManager
    {
        public static CookieContainer Cookies { get; private set; } = new CookieContainer();

        public static int TimesCleared { get; private set; }

        public Task ClearAllCookiesAsync()
        {
            Cookies = new CookieContainer();
            TimesCleared++;
            return Task.CompletedTask;
        }
    }
}
