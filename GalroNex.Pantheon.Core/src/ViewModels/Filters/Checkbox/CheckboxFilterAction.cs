/*
 * A filter action that adds a checked flag to the inherited FilterAction members.
 */
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox
{
    public sealed class CheckboxFilterAction : FilterAction
    {
        public bool IsChecked { get; set; }
    }
}
