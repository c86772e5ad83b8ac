namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings
{
    /// <summary>
    /// Configurable telephony service types.
    /// </summary>
    public enum ConfigurableServiceTypeDto
    {
        /// <summary>
        /// Configurable type for call centre agents service
        /// </summary>
        CCA = 0,

        /// <summary>
        /// Has a fixed value of 1, next to CCA = 0.
        /// </summary>
        MFA = 1
    }
}
