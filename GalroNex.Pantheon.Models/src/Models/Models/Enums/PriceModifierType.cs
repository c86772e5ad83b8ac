/*
 * Price modifiers 0 to 7, with Unknown (0) as the default; the morning, afternoon and full-day
 * values run from 1 to 3.
 */
namespace GalroNex.Pantheon.Models.Models.Enums
{
    public enum PriceModifierType
    {
        Unknown = 0,
        MorningBooking = 1,
        AfternoonBooking = 2,
        FullDayBooking = 3,
        OnlineBooking = 4,
        FreeVisitDiscount = 5,
        OutOfHoursFee = 6,
        OutOfHoursFeeOnline = 7,
    }
}
