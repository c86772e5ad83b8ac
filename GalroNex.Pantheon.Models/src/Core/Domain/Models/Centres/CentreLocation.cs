/*
 * Holds a centre's optional latitude and longitude along with its number, name and opening date,
 * and renders each coordinate as a culture-independent string.
 */
using System;
using System.Globalization;

namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class CentreLocation
    {
        /// <summary>
        /// Leaves both coordinates null, so both string properties return empty.
        /// </summary>
        public CentreLocation()
        {
        }

        public CentreLocation(double? latitude, double? longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

        /// <summary>
        /// The invariant culture keeps the decimal separator a dot, so 51.5 gives "51.5" even under
        /// a comma-decimal culture.
        /// </summary>
        public string LatitudeString
        {
            get
            {
                if (Latitude.HasValue && Latitude.HasValue)
                {
                    return Latitude.Value.ToString(CultureInfo.InvariantCulture);
                }

                // A missing coordinate yields an empty string, never null.
                return string.Empty;
            }
        }

        public string LongitudeString
        {
            get
            {
                if (Longitude.HasValue && Longitude.HasValue)
                {
                    return Longitude.Value.ToString(CultureInfo.InvariantCulture);
                }

                return string.Empty;
            }
        }

        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public DateTime DateOpened { get; set; }
    }
}
