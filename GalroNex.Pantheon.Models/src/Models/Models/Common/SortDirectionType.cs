/*
 * Same numbers as SortDirection, plus aliases; DESC and Descending both equal Desc.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum SortDirectionType
    {
        Asc = 1,
        Desc = 2,
        DESC = Desc,
        Ascending = Asc,
        Descending = Desc
    }
}
