/*
 * Ascending (1) or descending (2); the default 0 names neither.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum SortDirection
    {
        Asc = 1,
        Desc = 2
    }
}
