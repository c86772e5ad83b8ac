/*
 * One bookable inventory item in availability results, with its room configuration as an id-name
 * pair, capacity, characteristics and price.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class InventoryAvailabilityDto
    {
        public string Name { get; set; }
        /// <summary>
        /// Spelled CenterNumber, unlike CentreNumber in the sibling DTOs, so the serialized names
        /// differ.
        /// </summary>
        public int CenterNumber { get; set; }
        public string Location { get; set; }
        public IdNamePairDto RoomConfiguration { get; set; }
        public int Capacity { get; set; }
        public IEnumerable<string> Characteristics { get; set; }
        public PriceDto Price { get; set; }
        public int InventoryId { get; set; }
    }
}
