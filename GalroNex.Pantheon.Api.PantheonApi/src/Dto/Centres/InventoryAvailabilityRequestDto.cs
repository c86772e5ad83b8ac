/*
 * Availability query giving room configuration, party size, inventory type and a From-To window,
 * with optional slot, temporary reservation and booking ids.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class InventoryAvailabilityRequestDto
    {
        public int RoomConfigurationId { get; set; }
        public int NumberOfPeople { get; set; }
        public int InventoryTypeId { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string SlotId { get; set; }
        public string TemporaryReservationId { get; set; }
        public int? BookingId { get; set; }
    }
}
