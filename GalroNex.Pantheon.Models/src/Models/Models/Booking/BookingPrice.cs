/*
 * Extends Price with a list of price modifiers, which stays null until assigned.
 */
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingPrice : Price
    {
        public List<PriceModifier> PriceModifiers { get; set; }
    }
}
