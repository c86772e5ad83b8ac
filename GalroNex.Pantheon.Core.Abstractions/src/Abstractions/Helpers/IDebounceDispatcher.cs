/*
 * Debounces an action or async function over a delay of 1000 ms by default; DisposeDebounce
 * releases it.
 */
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Helpers
{
    public interface IDebounceDispatcher
    {
        Task DebounceAsync(Func<Task> methodToExecute, int milliseconds = 1000);
        Task Debounce(Action methodToExecute, int milliseconds = 1000);
        void DisposeDebounce();
    }
}
