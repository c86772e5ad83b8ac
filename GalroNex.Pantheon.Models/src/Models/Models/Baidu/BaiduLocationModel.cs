/*
 * Holds a point as two doubles, Lat and Lng, each a plain get/set that starts at 0.0. No range
 * check is made, so any double, including NaN, is stored as given.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Baidu
{
    public sealed class BaiduLocationModel
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double lat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double lng;

        #endregion

        #region Public methods

        public double Lat
        {
            get => lat;
            set => lat = value;
        }

        public double Lng
        {
            get => lng;
            set => lng = value;
        }
        #endregion
    }
}
