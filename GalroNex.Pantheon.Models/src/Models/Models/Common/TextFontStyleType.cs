/*
 * Font style: Regular (0) by default, or Bold (1).
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum TextFontStyleType
    {
        Regular = 0,
        Bold = 1
    }
}
