/*
 * Sorting by name or role, each ascending or descending, values 0 to 3.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum SortCriteria
    {
        NameAscending,
        NameDescending,
        RoleAscending,
        RoleDescending
    }
}
