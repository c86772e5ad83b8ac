/*
 * Filter folder whose selectable items come from a function of the current filter state.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Filters.SingleSelect
{
    public class SingleSelectFilterFolder : FilterFolder
    {
        /// <summary>
        /// Called with the current FilterState to build the folder's item list when its
        /// single-select popup opens.
        /// </summary>
        public Func<FilterState, IEnumerable<FilterItem>> ItemSourceFetcher { get; set; }
    }
}
