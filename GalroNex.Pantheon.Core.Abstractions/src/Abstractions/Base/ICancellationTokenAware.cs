/*
 * Exposes a CancellationTokenSource through which the implementer's work can be cancelled.
 */
using System.Threading;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface ICancellationTokenAware
    {
        CancellationTokenSource CancellationTokenSource { get; }
    }
}
