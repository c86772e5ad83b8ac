/*
 * Fits a map provider's suggestion reply to the shared autocomplete base. Status, Message and
 * Result are plain data, while the two JsonIgnore overrides, which stay out of JSON, report the
 * provider and whether results exist.
 */
using System.Collections.Generic;
using System.Diagnostics;

using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Search;

using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.Baidu
{
    public sealed class BaiduSuggestionsResponseModel : BaseMapProviderAutoCompleteModel
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string message;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BaiduSuggestionResultModel> result;
        #endregion

        #region Public methods

        public long Status
        {
            get => status;
            set => status = value;
        }

        public string Message
        {
            get => message;
            set => message = value;
        }

        public List<BaiduSuggestionResultModel> Result
        {
            get => result;
            set => result = value;
        }

        [JsonIgnore]
        public override MapProvider Provider => MapProvider.Baidu;

        /// <summary>
        /// The null-conditional yields an int?, and a null compared with 0 is false. So both a null
        /// and an empty Result give false, while one item gives true. Status and Message are not
        /// consulted.
        /// </summary>
        [JsonIgnore]
        public override bool HasResults => Result?.Count > 0;
        #endregion
    }
}
