namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System;

    /// <summary>Request for retrieving availability information.</summary>
    public sealed class InventoryAvailabilityRequest
    {
        /// <summary>Gets or sets the room configuration identifier.</summary>
        public int? RoomConfigurationId { get; set; }

        /// <summary>Gets or sets the number of people that need the product.</summary>
        public int NumberOfPeople { get; set; }

        /// <summary>Gets or sets the type identifier.</summary>
        public int InventoryTypeId { get; set; }

        /// <summary>Gets or sets the from date and time.</summary>
        public DateTime From { get; set; }

        /// <summary>Gets or sets the to date and time.</summary>
        public DateTime To { get; set; }

        /// <summary>Gets or sets the slot identifier.</summary>
        public string SlotId { get; set; }

        /// <summary>Gets or sets the TemporaryReservationId identifier.</summary>
        public string TemporaryReservationId { get; set; }

        /// <summary>Gets or sets the BookingId identifier.</summary>
        public int? BookingId { get; set; }
    }
}
