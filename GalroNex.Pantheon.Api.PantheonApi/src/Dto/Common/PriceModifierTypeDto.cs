/*
 * Price modifier kinds. The first five match DiscountTypeDto by name and value; free-visit and
 * out-of-hours entries follow.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public enum PriceModifierTypeDto
    {
        Unknown,
        MorningBooking,
        AfternoonBooking,
        FullDayBooking,
        OnlineBooking,
        FreeVisitDiscount,
        OutOfHoursFee,
        OutOfHoursFeeOnline
    }
}
