/*
 * Describes a single-select filter folder whose delegate builds the selectable items from the
 * current FilterState.
 */
using DryIoc;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Filters;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect
{
    public sealed class SingleSelectFilterFolder : FilterFolder
    {
        public Func<FilterState, IEnumerable<FilterItem>> ItemSourceFetcher { get; set; }
    }
}
