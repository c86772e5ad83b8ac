/*
 * Chevron placements 1 to 3, with None (0) as the default.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum ChevronType
    {
        None = 0,
        Left = 1,
        Right = 2,
        Bottom = 3
    }
}
