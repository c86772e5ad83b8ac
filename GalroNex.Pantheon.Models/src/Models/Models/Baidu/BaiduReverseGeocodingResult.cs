/*
 * Holds one string, FormattedAddress, whose JsonProperty attribute makes Newtonsoft.Json read and
 * write it under the key "formatted_address" rather than under the property name.
 */
using System.Diagnostics;

using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Baidu
{
    public sealed class BaiduReverseGeocodingResult
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string formattedAddress;

        #endregion

        #region Public methods

        [JsonProperty("formatted_address")]
        public string FormattedAddress
        {
            get => formattedAddress;
            set => formattedAddress = value;
        }
        #endregion
    }
}
