/*
 * Tooltip placement: Bottom (0) by default, or Top (1).
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum TooltipOrientation
    {
        Bottom,     
        Top
    }
}
