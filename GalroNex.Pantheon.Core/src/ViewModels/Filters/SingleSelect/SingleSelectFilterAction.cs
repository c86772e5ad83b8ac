/*
 * Carries the one item chosen in a single-select filter popup.
 */
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect
{
    public sealed class SingleSelectFilterAction : FilterAction
    {
        public FilterItem SelectedItem { get; set; }
    }
}
