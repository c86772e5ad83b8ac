/*
 * Groups time-slot discounts under one product type identifier; Discounts may be null.
 */
#nullable disable
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Workspace;

public class TimeSlotDiscountsDto
{
    public int ProductTypeId { get; set; }

    public IEnumerable<TimeSlotDiscountDto> Discounts { get; set; }
}
