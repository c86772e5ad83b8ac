/*
 * Maps time slot discount data from the API into workspace model types. The location-level and
 * product-level wrappers both project their discount lists through ToTimeSlotDiscount. That method
 * copies the date range and percentage and converts the discount type by its underlying number.
 */
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Workspace;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class WorkspacesDiscountsMapper
    {
        public static TimeSlotDiscount ToTimeSlotDiscount(this TimeSlotDiscountDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // The cast keeps the number, not the name, so matching members of the two enums must
            // share values. A value with no match passes through unchecked.
            return new TimeSlotDiscount
            {
                DiscountAppliedFrom = dto.DiscountAppliedFrom,
                DiscountAppliedTo = dto.DiscountAppliedTo,
                DiscountPercentage = dto.DiscountPercentage,
                DiscountType = (global::GalroNex.Pantheon.Models.Models.Enums.PriceModifierType)dto.DiscountType
            };
        }

        public static TimeSlotDiscounts ToTimeSlotDiscounts(this TimeSlotDiscountsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Discounts must not be null, because Select throws on a null source. The projection
            // is deferred and builds new discount objects on every enumeration.
            return new TimeSlotDiscounts
            {
                ProductTypeId = dto.ProductTypeId,
                Discounts = dto.Discounts.Select(b => b.ToTimeSlotDiscount()),
            };
        }

        public static LocationTimeSlotDiscounts ToLocationTimeSlotDiscounts(this LocationTimeSlotDiscountsDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new LocationTimeSlotDiscounts
            {
                LocationNumber = dto.LocationNumber,
                ProductTypeId = dto.ProductTypeId,
                Discounts = dto.Discounts.Select(b => b.ToTimeSlotDiscount())
            };
        }
    }
}
