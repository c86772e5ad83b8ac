/*
 * A sort option pairing a display title with its value.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Filters.Sort
{
    public sealed class SortCriteria
    {
        public string Title { get; set; }

        public string Value { get; set; }
    }
}
