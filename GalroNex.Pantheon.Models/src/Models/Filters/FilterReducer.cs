/*
 * Synchronous-only reducer that forwards each action to a side-effecting delegate, returns no
 * state, and throws NotSupportedException from ReduceAsync.
 */
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Models.Filters
{
    public sealed class FilterReducer : IFilterReducer
    {
        public Action<FilterAction> Reducer { get; set; }

        public bool IsAsyncOperation => false;

        public void Reduce(FilterAction filterAction)
        {
            // Does nothing when no delegate is set.
            Reducer?.Invoke(filterAction);
        }

        public Task ReduceAsync(FilterAction filterAction)
        {
            throw new NotSupportedException();
        }
    }
}
