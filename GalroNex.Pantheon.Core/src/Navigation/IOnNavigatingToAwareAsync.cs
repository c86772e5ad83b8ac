using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    ///     Allows the ViewModel to receive a Navigation Asynchronous event once
    ///     next navigation target has been created, but hasn't begun navigation yet.
    /// </summary>
    public interface IOnNavigatingToAwareAsync
    {
        /// <summary>
        /// Runs before the page is shown, so state set here is ready at first render.
        /// </summary>
        Task OnNavigatingToAsync(INavigationParameters navigationParameters);
    }
}
