namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// This enum defines the different login types, it intended to be used by app users to determine whether they're using spoc customer/employee or not
    /// </summary>
    public enum LoginType : byte
    {
        /// <summary>
        /// Default value 0, meaning no login.
        /// </summary>
        None,
        
        Customer,

        Employee,

        Impersonation,
        Email,
        Facebook,
        Google,
        Native
    }
}
