/*
 * Groups one inventory item's location, capacity, pricing and configuration with its list of
 * availability windows, all as plain settable properties.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

public sealed class AvailableInventoryInfoDto
{
    public string CountryIsoCode { get; set; }

    public PriceDto Price { get; set; }
    
    public PriceDto LocalPrice { get; set; }
    
    public int CentreNumber { get; set; }
    
    public bool IsPrePaidVisit { get; set; }
    
    public int Capacity { get; set; }
    
    public string Location { get; set; }
    
    /// <summary>
    /// These two ids are nullable so they can be absent, unlike RoomTypeId and InventoryId, which
    /// default to zero when unset.
    /// </summary>
    public int? InventoryConfigurationTypeId { get; set; }
    
    public int? ProductVariantId { get; set; }
    
    public int RoomTypeId { get; set; }
    
    public decimal DiscountPercentage { get; set; }

    public IdNamePairDto RoomConfiguration { get; set; }

    public string InventoryName { get; set; }
    
    public int InventoryId { get; set; }

    public bool IsCommunityMeetingRoom { get; set; }
    
    /// <summary>
    /// Holds AvailabilityInfoDto entries; nothing here initialises it, so it is null until
    /// assigned.
    /// </summary>
    public IEnumerable<AvailabilityInfoDto> Availabilities { get; set; }
    
    public bool IsVcSuitable { get; set; }
}
