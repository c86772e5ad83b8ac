/*
 * Three-state filter selection; NotSelected (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum FilterSingleSelectionState
    {
        NotSelected,
        Negative,
        Positive
    }
}
