/*
 * Contract for an asynchronous navigating-from callback that receives the navigation parameters.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IOnNavigatingFromAwareAsync
    {
        Task OnNavigatingFromAsync(INavigationParameters navigationParameters);
    }
}
