/*
 * Chart kinds; Scatter has Area's value (1) and Pie has VerticalBar's (0).
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    public enum ChartType
    {
        VerticalBar,
        Area,
        Scatter = Area,
        Pie = VerticalBar
    }
}
