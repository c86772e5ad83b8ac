namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System.Collections.Generic;
    using GalroNex.Pantheon.Models.Models.Common;

    /// <summary>Availability information for any product the client requested information for.</summary>
    public sealed class InventoryAvailability
    {
        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the centre number.</summary>
        public int CentreNumber { get; set; }

        /// <summary>Gets or sets the location.</summary>
        public string Location { get; set; }

        /// <summary>Gets or sets the room configuration.</summary>
        public IdNamePair RoomConfiguration { get; set; }

        /// <summary>Gets or sets the capacity.</summary>
        public int Capacity { get; set; }

        /// <summary>Gets or sets the characteristics.</summary>
        public IEnumerable<string> Characteristics { get; set; }

        /// <summary>Gets or sets the price.</summary>
        public Booking.Price Price { get; set; }

        /// <summary>Gets or sets the inventory identifier.</summary>
        public int InventoryId { get; set; }

        /// <summary>Gets or sets the availabilities.</summary>
        public IEnumerable<AvailabilityInfo> Availabilities { get; set; }

        /// <summary>Gets or sets a value indicating whether the workspace is suitable for Video Conference.</summary>
        public bool IsVcSuitable { get; set; }
    }
}
