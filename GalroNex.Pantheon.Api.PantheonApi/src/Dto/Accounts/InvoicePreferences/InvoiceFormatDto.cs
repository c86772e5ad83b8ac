using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    /// <summary>
    /// Invoice format
    /// </summary>
    public enum InvoiceFormatDto
    {
        /// <summary>
        /// Itemised invoice format
        /// </summary>
        [EnumMember(Value = "1000")]
        Itemised = 1000,

        /// <summary>
        /// Summary invoice format
        /// </summary>
        [EnumMember(Value = "2000")]
        Summary = 2000
    }
}
