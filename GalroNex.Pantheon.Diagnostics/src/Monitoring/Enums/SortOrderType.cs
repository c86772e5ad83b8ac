/*
 * Sort direction; Ascending is 0, so it is the default value.
 */
namespace GalroNex.Pantheon.Diagnostics.Monitoring.Enums
{
    public enum SortOrderType
    {
        Ascending,
        Descending
    }
}
