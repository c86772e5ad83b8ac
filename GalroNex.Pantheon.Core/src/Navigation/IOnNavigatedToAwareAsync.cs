/*
 * Contract for an asynchronous navigated-to callback that takes the navigation parameters and a
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IOnNavigatedToAwareAsync
    {
        Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken);
    }
}
