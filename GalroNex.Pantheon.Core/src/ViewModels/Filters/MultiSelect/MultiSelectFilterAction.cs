/*
 * Carries a multi-select filter result: the picked items together with the full item list.
 */
using GalroNex.Pantheon.Models.Filters;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect
{
    public sealed class MultiSelectFilterAction : FilterAction
    {
        public IEnumerable<FilterItem> SelectedItems { get; set; }

        public IEnumerable<FilterItem> AllItems { get; set; }
    }
}
