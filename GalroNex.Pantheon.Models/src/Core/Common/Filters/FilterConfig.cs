/*
 * Holds one filter session: a starting state built by copying the given one, the folder list, and
 * reducer delegates that turn the current state plus a FilterAction into the next state. Reduce
 * runs the sync reducer and ReduceAsync the async one, each replacing FilterState with the result.
 * IsAsyncOperation tells callers which of the two to use. The apply command, reset delegate and
 * facet updater are only stored here for callers to invoke.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace GalroNex.Pantheon.Core.Common.Filters;

public class FilterConfig : IFilterReducer
{
    private FilterState filterState;
    private List<FilterFolder> folders;
    private Func<FilterState, FilterAction, FilterState> reducer;
    private Func<FilterState, FilterAction, Task<FilterState>> asyncReducer;
    private ICommand applyFilterCommand;
    private Func<bool, FilterConfig> resetFilter;
    private Func<FilterState, Task<Dictionary<string, List<string>>>> facetUpdater;

    public FilterConfig(FilterState filterState)
    {
        this.FilterState = filterState.Copy();
    }

    public FilterState FilterState
    {
        get => this.filterState;
        set => this.filterState = value;
    }

    public List<FilterFolder> Folders
    {
        get => this.folders;
        set => this.folders = value;
    }

    public Func<FilterState, FilterAction, FilterState> Reducer
    {
        get => this.reducer;
        set => this.reducer = value;
    }

    public Func<FilterState, FilterAction, Task<FilterState>> AsyncReducer
    {
        get => this.asyncReducer;
        set => this.asyncReducer = value;
    }

    public ICommand ApplyFilterCommand
    {
        get => this.applyFilterCommand;
        set => this.applyFilterCommand = value;
    }

    public Func<bool, FilterConfig> ResetFilter
    {
        get => this.resetFilter;
        set => this.resetFilter = value;
    }

    public Func<FilterState, Task<Dictionary<string, List<string>>>> FacetUpdater
    {
        get => this.facetUpdater;
        set => this.facetUpdater = value;
    }

    public bool IsAsyncOperation => this.AsyncReducer is not null;

    public void Reduce(FilterAction filterAction)
    {
        // With no Reducer set, FilterState becomes null rather than staying as it was.
        this.FilterState = this.Reducer?.Invoke(this.FilterState, filterAction);
    }

    public async Task ReduceAsync(FilterAction filterAction)
    {
        // AsyncReducer is called without a null check, so with none set this throws
        // NullReferenceException; check IsAsyncOperation first.
        this.FilterState = await this.AsyncReducer(this.FilterState, filterAction);
    }
}
