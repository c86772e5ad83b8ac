/*
 * Contract for an asynchronous switched-to tab callback that takes an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface ITabSwitchedToAware
    {
        Task OnSwitchedTo(CancellationToken cancellationToken = default);
    }
}
