/*
 * Six distinct values: the short and long names for a unit do not share a value, so M (0) differs
 * from Meters (5).
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public enum DistanceUnit
    {
        M = 0,
        Km = 1,
        Mi = 2,
        Kilometers = 3,
        Miles = 4,
        Meters = 5
    }
}
