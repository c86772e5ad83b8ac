/*
 * Data carried by a multi-select filter action: the items the user chose and the full item list.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Filters.MultiSelect
{
    public class MultiSelectFilterAction : FilterAction
    {
        public IEnumerable<FilterItem> SelectedItems { get; set; }
    
        public IEnumerable<FilterItem> AllItems { get; set; }
    }
}
