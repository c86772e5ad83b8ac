namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings
{
    /// <summary>
    /// Values for address classification to be used in redirect service configuration
    /// </summary>
    public enum AddressTypeDto
    {
        /// <summary>
        /// Defines Residential address classification
        /// </summary>
        Residential = 1,

        /// <summary>
        /// Defines Business address classification
        /// </summary>
        Business = 2
    }
}
