/*
 * A latitude/longitude pair, bound from JSON by case-insensitive name matching.
 */
#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleLocationModel
    {
        public double Lat { get; set; }

        public double Lng { get; set; }
    }
}
