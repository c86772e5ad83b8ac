using System.ComponentModel;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Maps
{
    /// <summary>
    /// Map providers and its properties
    /// </summary>
    public enum MapProvider
    {
        /// <summary>
        /// Value for baidu provider
        /// </summary>
        [Description("baidu")]
        Baidu,

        /// <summary>
        /// Value for google provider
        /// </summary>
        [Description("google")]
        Google
    }
}
