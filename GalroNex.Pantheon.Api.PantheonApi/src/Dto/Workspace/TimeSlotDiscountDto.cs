/*
 * Describes one discount window by time of day, with its percentage and a price-modifier kind.
 */
#nullable disable
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Workspace;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public sealed class TimeSlotDiscountDto
{
    public TimeSpan DiscountAppliedFrom { get; set; }

    public TimeSpan DiscountAppliedTo { get; set; }

    public double DiscountPercentage { get; set; }

    public PriceModifierTypeDto DiscountType { get; set; }
}
