/*
 * Asks about availability for one inventory type between two times. Because every field has
 * [JsonRequired], Newtonsoft.Json fails deserialization when any of them is absent.
 */
using Newtonsoft.Json;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class InventoryAvailabilityDto
    {
        [JsonRequired]
        public int InventoryTypeId { get; set; }

        [JsonRequired]
        public DateTime From { get; set; }

        [JsonRequired]
        public DateTime To { get; set; }
    }
}
