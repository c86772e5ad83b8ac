/*
 * Contract for asynchronous handlers of the app going to sleep and resuming.
 */
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface ILifeCycleAware
    {
        Task OnAppSleep();

        Task OnAppResume();
    }
}
