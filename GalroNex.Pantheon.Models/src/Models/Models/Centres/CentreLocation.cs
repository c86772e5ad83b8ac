/*
 * Carries a centre's optional coordinates and basic details, and also exposes each coordinate as
 * culture-independent text.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

using System;
using System.Globalization;

public sealed class CentreLocation
{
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
	/// Formats with the invariant culture, so 51.5 becomes "51.5" whatever the locale; a null
	/// latitude yields an empty string.
	/// </summary>
	public string LatitudeString
	{
		get
		{
			if (this.Latitude.HasValue && this.Latitude.HasValue)
			{
				return this.Latitude.Value.ToString(CultureInfo.InvariantCulture);
			}

			return string.Empty;
		}
	}
	/// <summary>
	/// Same rule for longitude: null gives an empty string.
	/// </summary>
	public string LongitudeString
	{
		get
		{
			if (this.Longitude.HasValue && this.Longitude.HasValue)
			{
				return this.Longitude.Value.ToString(CultureInfo.InvariantCulture);
			}

			return string.Empty;
		}
	}

	public int CentreNumber { get; set; }

	public string CentreName { get; set; }

	public DateTime DateOpened { get; set; }

	public string Timezone { get; set; }
}
