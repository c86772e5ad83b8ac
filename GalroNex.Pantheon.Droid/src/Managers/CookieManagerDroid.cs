/*
 * Clears all cookies in the Android WebView cookie store, then flushes the store so the removal is
 * written to persistent storage.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Droid.Managers
{
    public class CookieManagerDroid : ICookieManager
    {
        public async Task ClearAllCookiesAsync()
        {
            await Task.CompletedTask;
            Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);
            Android.Webkit.CookieManager.Instance.Flush();
        }
    }
}
