/*
 * Request identifying a service sale by centre number, service id and service sale id.
 */
namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class SaleConfigurationStatusRequest
{
    public int CentreNumber { get; set; }
    public int ServiceId { get; set; }
    public int ServiceSaleId { get; set; }
}
