// Stand-in for Xamarin.Forms.GoogleMaps' Position (not served by any registry here): only the members this app calls.
using System;

namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>
    /// A point on the map; like the library's, latitude is held to [-90, 90] and longitude to
    /// [-180, 180].
    /// </summary>
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90d), 90d);
            Longitude = Math.Min(Math.Max(longitude, -180d), 180d);
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
