/*
 * Discount kinds whose names and values match the first five PriceModifierTypeDto members.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts
{
    public enum DiscountTypeDto
    {
        Unknown,
        MorningBooking,
        AfternoonBooking,
        FullDayBooking,
        OnlineBooking
    }
}
