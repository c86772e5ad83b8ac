/*
 * Groups the time slot discounts that apply to one product type id.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Workspace
{
    public class TimeSlotDiscounts
    {
        public int ProductTypeId { get; set; }
        public IEnumerable<TimeSlotDiscount> Discounts { get; set; }
    }
}
