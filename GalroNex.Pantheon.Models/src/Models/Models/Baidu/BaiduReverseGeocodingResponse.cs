/*
 * Wraps an int Status and a nested BaiduReverseGeocodingResult, both plain get/set, so Result
 * stays null until assigned. The class never compares Status with Result, so callers must check
 * each themselves.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Baidu
{
    public sealed class BaiduReverseGeocodingResponse
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BaiduReverseGeocodingResult result;

        #endregion

        #region Public methods

        public int Status
        {
            get => status;
            set => status = value;
        }

        public BaiduReverseGeocodingResult Result
        {
            get => result;
            set => result = value;
        }

        #endregion
    }
}
