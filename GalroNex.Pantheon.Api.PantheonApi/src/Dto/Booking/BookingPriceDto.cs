/*
 * Adds a list of price modifiers to the inherited price fields; the list starts null.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingPriceDto : PriceDto
    {
        public List<PriceModifierDto> PriceModifiers { get; set; }
    }
}
