/*
 * Identifies a sale configuration by centre, service and service sale numbers, all non-nullable
 * integers.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class SaleConfigurationStatusRequestDto
{
    public int CentreNumber { get; set; }
    public int ServiceId { get; set; }
    public int ServiceSaleId { get; set; }
}
