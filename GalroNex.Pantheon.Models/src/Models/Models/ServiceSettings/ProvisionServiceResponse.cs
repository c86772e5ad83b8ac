/*
 * Response wrapping one SaleConfigurationStatus value as ActivationStatus.
 */
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class ProvisionServiceResponse
{
    public SaleConfigurationStatus ActivationStatus { get; set; }
}
