/*
 * Describes a multi-select filter: one function builds its items from a filter state, and an
 * optional one decides whether they can be changed.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Filters.MultiSelect
{
    public class MultiSelectFilterFolder : FilterFolder
    {
        public Func<FilterState, IEnumerable<FilterItem>> ItemSourceFetcher { get; set; }
        public Func<FilterState, bool> IsReadOnlyFetcher { get; set; }
    }
}
