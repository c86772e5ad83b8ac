using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences
{
    /// <summary>
    /// Invoice method
    /// </summary>
    public enum InvoiceMethodDto
    {
        /// <summary>
        /// Send invoice via post
        /// </summary>
        [EnumMember(Value = "1000")]
        Post = 1000,

        /// <summary>
        /// Send invoice via Email
        /// </summary>
        [EnumMember(Value = "2000")]
        Email = 2000
    }
}
