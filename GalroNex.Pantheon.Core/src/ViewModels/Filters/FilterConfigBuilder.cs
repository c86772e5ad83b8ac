/*
 * Assembles a FilterConfig around a required FilterState by collecting folders and callbacks
 * through chained With methods, each of which returns the same builder. Build checks that at least
 * one folder, a sync or async reducer, an apply command and a reset function were supplied, and
 * throws InvalidOperationException if any is missing. It then moves the collected values into the
 * new config. The facet updater is the only optional piece and may stay null.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters
{
    public sealed class FilterConfigBuilder
    {
        /// <summary>
        /// Required state handed to the FilterConfig constructor in Build; a null state is rejected
        /// when the builder is created.
        /// </summary>
        private readonly FilterState _filterState;
        /// <summary>
        /// Folders collect in call order; adding the same folder twice stores it twice, since
        /// nothing checks for duplicates.
        /// </summary>
        private readonly List<FilterFolder> _folders;
        /// <summary>
        /// Either reducer alone satisfies Build; when both are set, both are passed to the config.
        /// </summary>
        private Func<FilterState, FilterAction, FilterState> _reducerFunc;
        private Func<FilterState, FilterAction, Task<FilterState>> _asyncReducerFunc;
        private ICommand _applyCommand;
        private Func<bool, FilterConfig> _resetFilterFunc;
        private Func<FilterState, Task<Dictionary<string, List<string>>>> _facetUpdaterFunc;

        public FilterConfigBuilder(FilterState filterState)
        {
            _filterState = filterState ?? throw new ArgumentNullException(nameof(filterState));
            _folders = new List<FilterFolder>();
        }

        public FilterConfigBuilder WithFolder(FilterFolder folder)
        {
            if (folder == null) throw new ArgumentNullException(nameof(folder));
            _folders.Add(folder);
            return this;
        }

        /// <summary>
        /// A later call replaces the earlier reducer rather than combining the two.
        /// </summary>
        public FilterConfigBuilder WithReducer(Func<FilterState, FilterAction, FilterState> reducer)
        {
            _reducerFunc = reducer ?? throw new ArgumentNullException(nameof(reducer));
            return this;
        }

        public FilterConfigBuilder WithAsyncReducer(Func<FilterState, FilterAction, Task<FilterState>> asyncReducer)
        {
            _asyncReducerFunc = asyncReducer ?? throw new ArgumentNullException(nameof(asyncReducer));
            return this;
        }

        public FilterConfigBuilder WithApplyCommand(ICommand applyCommand)
        {
            _applyCommand = applyCommand ?? throw new ArgumentNullException(nameof(applyCommand));
            return this;
        }

        public FilterConfigBuilder WithResetFilter(Func<bool, FilterConfig> resetFilter)
        {
            _resetFilterFunc = resetFilter ?? throw new ArgumentNullException(nameof(resetFilter));
            return this;
        }

        /// <summary>
        /// Unlike the other setters, this one accepts null, which leaves the config without a facet
        /// updater.
        /// </summary>
        public FilterConfigBuilder WithFacetUpdater(Func<FilterState, Task<Dictionary<string, List<string>>>> facetUpdaterFunc)
        {
            _facetUpdaterFunc = facetUpdaterFunc;
            return this;
        }

        public FilterConfig Build()
        {
            // An empty folder list fails here before any other requirement is checked.
            if (_folders.Count == 0) throw new InvalidOperationException("At least one folder is required.");
            // Fails only when neither the synchronous nor the asynchronous reducer was supplied.
            if (_reducerFunc == null && _asyncReducerFunc == null) throw new InvalidOperationException("At least one reducer is required.");
            if (_applyCommand == null) throw new InvalidOperationException("Apply command is required.");
            if (_resetFilterFunc == null) throw new InvalidOperationException("Reset filter function is required.");

            // The builder's own folder list instance is assigned to the config.
            return new FilterConfig(_filterState)
            {
                Folders = _folders,
                Reducer = _reducerFunc,
                AsyncReducer = _asyncReducerFunc,
                ApplyFilterCommand = _applyCommand,
                ResetFilter = _resetFilterFunc,
                FacetUpdater = _facetUpdaterFunc
            };
        }
    }
}
