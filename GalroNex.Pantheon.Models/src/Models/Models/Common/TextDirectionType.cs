/*
 * Text direction, top-to-bottom (0) by default.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum TextDirectionType
    {
        TopToBottom = 0,
        BottomToTop = 1
    }
}
