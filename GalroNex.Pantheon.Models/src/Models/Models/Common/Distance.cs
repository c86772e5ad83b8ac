/*
 * Pairs a numeric value with a distance unit. Title joins them as the value, a space, then the
 * enum name of the unit.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class Distance
    {
        public double Value { get; set; }
        public DistanceUnit Unit { get; set; }
        public string Title
        {
            get
            {
                return $"{Value} {Unit}";
            }
        }
    }
}
