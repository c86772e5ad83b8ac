/*
 * Configurable services: CCA is 0, MFA is 1, and None is -1, not the default.
 */
namespace GalroNex.Pantheon.Models.Models.ServiceSettings
{
    public enum ConfigurableServiceType
    {
        CCA,
        MFA,
        None = -1
    }
}
