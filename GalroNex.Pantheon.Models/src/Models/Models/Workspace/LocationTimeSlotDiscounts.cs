/*
 * Time slot discounts for one product type, tied to a location number.
 */
namespace GalroNex.Pantheon.Models.Models.Workspace
{
    public sealed class LocationTimeSlotDiscounts
        : TimeSlotDiscounts
    {
        public int LocationNumber { get; set; }
    }
}
