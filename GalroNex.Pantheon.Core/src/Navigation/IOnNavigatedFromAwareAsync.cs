/*
 * Contract for an asynchronous navigated-from callback that receives the navigation parameters.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IOnNavigatedFromAwareAsync
    {
        Task OnNavigatedFromAsync(INavigationParameters navigationParameters);
    }
}
