/*
 * Adds a location number to a product type's time-slot discount list.
 */
#nullable disable
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Workspace;

public sealed class LocationTimeSlotDiscountsDto : TimeSlotDiscountsDto
{
    public int LocationNumber { get; set; }
}
