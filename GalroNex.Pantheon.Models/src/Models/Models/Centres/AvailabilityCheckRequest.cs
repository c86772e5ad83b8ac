/*
 * Carries the inputs of an availability query: an inventory id, optional configuration-type and
 * product-type ids, a slot id, a number of people and a From–To time range.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Centres
{
    /// <summary>
    /// Check availability request object
    /// </summary>
    public sealed class AvailabilityCheckRequest
    {
        #region Public Properties

        public int InventoryId { get; set; }

        public int? InventoryConfigurationTypeId { get; set; }

        public int? ProductTypeId { get; set; }

        public string SlotId { get; set; }

        public int NumberOfPeople { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        #endregion
    }
}
