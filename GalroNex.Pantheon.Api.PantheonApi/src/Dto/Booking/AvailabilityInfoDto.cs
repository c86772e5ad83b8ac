/*
 * Describes one availability window with optional bounds, an availability flag with reason text,
 * and optional sale status ids.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

public sealed class AvailabilityInfoDto
{
    public DateTime? From { get; set; }

    public DateTime? To { get; set; }
    
    public bool IsAvailable { get; set; }
    
    public string UnavailableReason { get; set; }

    public int? SaleStatusId { get; set; }
    public int? EndSaleTypeId { get; set; }

    public bool IsOpen { get; set; }
}
