/*
 * Text rendering styles; BulletPointCircle (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum RenderingStyleType
    {
        BulletPointCircle = 0,
        BulletPointNone = 1,
        Bold = 2,
        Regular = 3
    }
}
