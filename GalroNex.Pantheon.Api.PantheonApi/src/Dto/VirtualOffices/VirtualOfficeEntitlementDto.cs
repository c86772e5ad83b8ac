/*
 * Describes a virtual office entitlement: centre, brand, monthly free visits and validity period.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.VirtualOffices;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public sealed class VirtualOfficeEntitlementDto
{
    public string? CentreName { get; set; }

    public int FreeVisitsPerMonth { get; set; }

    public string? BrandName { get; set; }
    
    public string? BrandLogoUrl { get; set; }

    /// <summary>
    /// Newtonsoft writes and reads this enum by member name instead of its number; null stays null.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public EndSaleType? EndSaleTypeId { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }
}
