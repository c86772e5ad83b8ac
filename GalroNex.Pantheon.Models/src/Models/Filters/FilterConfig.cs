/*
 * Holds a filter state together with the delegates that transform it. Reduce and ReduceAsync pass
 * the current state and an action to the synchronous or asynchronous reducer, then store the
 * returned state as the new FilterState. The constructor starts from the given state's Copy()
 * rather than the caller's instance. IsAsyncOperation reports whether an asynchronous reducer has
 * been set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GalroNex.Pantheon.Models.Filters
{
    public sealed class FilterConfig : IFilterReducer
    {
        public FilterConfig(FilterState filterState)
        {
            FilterState = filterState.Copy();
        }

        public FilterState FilterState { get; set; }

        public List<FilterFolder> Folders { get; set; }

        public Func<FilterState, FilterAction, FilterState> Reducer { get; set; }

        public Func<FilterState, FilterAction, Task<FilterState>> AsyncReducer { get; set; }

        public ICommand ApplyFilterCommand { get; set; }
        public Func<bool, FilterConfig> ResetFilter { get; set; }
        public Func<FilterState, Task<Dictionary<string, List<string>>>> FacetUpdater { get; set; }

        public bool IsAsyncOperation => AsyncReducer != null;

        public void Reduce(FilterAction filterAction)
        {
            FilterState = Reducer?.Invoke(FilterState, filterAction);
        }

        public async Task ReduceAsync(FilterAction filterAction)
        {
            FilterState = await AsyncReducer?.Invoke(FilterState, filterAction);
        }
    }
}
