using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// A view model a deep link can open: it loads the linked data first and answers whether the
    /// page can be shown.
    /// </summary>
    public interface IDeepLinkAware
    {
        Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters);
    }
}
