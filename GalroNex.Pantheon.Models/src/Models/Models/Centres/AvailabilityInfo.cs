/*
 * Holds the result of an availability check: an optional From–To range, availability and open
 * flags, a reason string, and optional sales-status and end-sale-type ids.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Centres
{
    public sealed class AvailabilityInfo
    {            
        #region Public Properties

        public DateTime? From { get; set; }

        public DateTime? To { get; set; }

        public bool IsAvailable { get; set; }

        public string UnavailableReason { get; set; }

        public int? SalesStatusId { get; set; }

        public int? EndSaleTypeId { get; set; }

        public bool IsOpen { get; set; }

        #endregion
    }
}
