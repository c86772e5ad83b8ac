/*
 * Describes a multi-select filter folder through delegates that take the current FilterState and
 * return its items, a read-only flag, items loaded asynchronously, or search results for a query
 * string; SelectedFilterItems starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect
{
    public sealed class MultiSelectFilterFolder : FilterFolder
    {
        public Func<FilterState, IEnumerable<FilterItem>> ItemSourceFetcher { get; set; }

        public Func<FilterState, bool> IsReadOnlyFetcher { get; set; }

        public Func<FilterState, Task<IEnumerable<FilterItem>>> ThresholdSourceLoadingFactory { get; set; }

        public Func<string, FilterState, Task<IEnumerable<FilterItem>>> SearchFactory { get; set; }

        public List<FilterItem> SelectedFilterItems { get; set; } = new List<FilterItem>();
    }
}
