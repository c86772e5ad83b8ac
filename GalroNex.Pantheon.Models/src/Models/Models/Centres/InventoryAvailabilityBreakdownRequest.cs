namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System;

    /// <summary>Request for retrieving availability information for a specific inventory.</summary>
    public sealed class InventoryAvailabilityBreakdownRequest
    {
        /// <summary>Gets or sets the inventory identifier.</summary>
        public int InventoryId { get; set; }

        /// <summary>Gets or sets the centre number.</summary>
        public int CentreNumber { get; set; }

        /// <summary>Gets or sets the number of people that need the product.</summary>
        public int NumberOfPeople { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets a value indicating whether the time slots not available should be included in the response.</summary>
        public bool IncludeUnavailable { get; set; }
    }
}
