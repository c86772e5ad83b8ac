/*
 * Contract for deep-link navigation: a settable pending link, URI navigation that reports success
 * and takes a cancellation token, and navigation by view-model type name on a tab.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IDeepLinkingNavigation
    {
        Uri PendingLink { get; set; }

        Task<bool> Navigate(Uri uri, CancellationToken cancellationToken = default);

        Task NavigateByViewModelTypeNameAsync(string viewModelName, string tabId, NavigationParameters navParams = null);

        void SetNavigationUri(Uri uri);
    }
}
