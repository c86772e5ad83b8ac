/*
 * Synchronous reducer that hands each action to a caller-supplied delegate, which updates state it
 * holds itself, since nothing is returned. Reduce does nothing when no delegate is set.
 */
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Filters;

public class FilterReducer : IFilterReducer
{
    private Action<FilterAction> reducer;

    public Action<FilterAction> Reducer
    {
        get => this.reducer;
        set => this.reducer = value;
    }

    public bool IsAsyncOperation => false;

    public void Reduce(FilterAction filterAction)
    {
        this.Reducer?.Invoke(filterAction);
    }

    public Task ReduceAsync(FilterAction filterAction)
    {
        throw new NotImplementedException();
    }
}
