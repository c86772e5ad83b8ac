/*
 * Filter action that carries at most one chosen item.
 */
namespace GalroNex.Pantheon.Core.Common.Filters.SingleSelect
{
    public class SingleSelectFilterAction : FilterAction
    {
        public FilterItem SelectedItem { get; set; }
    }
}
