/*
 * Returns the SaleConfigurationStatus reached after a service provisioning request.
 */
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public class ProvisionServiceResponseDto
{
    public SaleConfigurationStatus ActivationStatus { get; set; }
}
