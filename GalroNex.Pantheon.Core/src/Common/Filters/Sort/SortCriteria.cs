/*
 * Sort field pairing a display title with the value sent for sorting.
 */
namespace GalroNex.Pantheon.Core.Common.Filters.Sort
{
    public class SortCriteria
    {
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
