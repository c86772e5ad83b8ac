/*
 * Outcome of a filter popup; Cancelled is zero, so an unset value reads as Cancelled.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Filters
{
    public enum FilterPopupActionResult
    {
        Cancelled = 0,
        Completed
    }
}
