/*
 * Carries the parameters of a paged centre availability search, with paging inherited from
 * PagedRequest. These are a product type, an optional room configuration, a head count, inventory
 * and booking ids, a From/To window, a search location and feature ids. Properties store values
 * exactly as assigned; nothing here checks that From precedes To or that counts are positive.
 * ToString summarises only some of these fields as several lines of text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using GalroNex.Pantheon.Models.Models.Common;

// ReSharper disable UnusedAutoPropertyAccessor.Global - used by serialization.

namespace GalroNex.Pantheon.Models.Models.Centres
{
    [SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Usage", "CA2227:Collection properties should be read only")]
    public sealed class CentreAvailabilityRequest : PagedRequest
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProductType _productTypeId;

        /// <summary>
        /// Nullable ints here and below use null for no value given, which ToString prints as an
        /// empty string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _roomConfigurationId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _numberOfPeople;

        /// <summary>
        /// From and To are DateTime.MinValue until set, and keep whatever Kind they are given; no
        /// conversion using a centre's UtcOffset happens here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _from;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _to;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SearchLocation _location;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isToNavigateBack;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _inventoryId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _bookingId;

        public ProductType ProductTypeId
        {
            get => _productTypeId;
            set => _productTypeId = value;
        }

        public int? RoomConfigurationId
        {
            get => _roomConfigurationId;
            set => _roomConfigurationId = value;
        }

        public int? NumberOfPeople
        {
            get => _numberOfPeople;
            set => _numberOfPeople = value;
        }

        public DateTime From
        {
            get => _from;
            set => _from = value;
        }

        public DateTime To
        {
            get => _to;
            set => _to = value;
        }

        public SearchLocation Location
        {
            get => _location;
            set => _location = value;
        }

        public bool IsToNavigateBack
        {
            get => _isToNavigateBack;
            set => _isToNavigateBack = value;
        }

        public int? InventoryId
        {
            get => _inventoryId;
            set => _inventoryId = value;
        }

        public int? BookingId
        {
            get => _bookingId;
            set => _bookingId = value;
        }

        /// <summary>
        /// Starts as an empty sequence so a new request can be enumerated without a null check; the
        /// setter still accepts null, which removes that guarantee.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<int> _centreFeatureIds = Enumerable.Empty<int>();

        public IEnumerable<int> FeatureIds
        {
            get => _centreFeatureIds;
            set => _centreFeatureIds = value;
        }

        /// <summary>
        /// Writes one line each for InventoryId, NumberOfPeople, From, To and Location, in that
        /// order. ProductTypeId, RoomConfigurationId, BookingId, IsToNavigateBack, FeatureIds and
        /// paging are left out. Each AppendLine adds Environment.NewLine, so the result ends with a
        /// line break.
        /// </summary>
        public override string ToString()
        {
            var result = new StringBuilder();

            result.AppendLine($"InventoryId: {InventoryId}");
            result.AppendLine($"NumberOfPeople: {NumberOfPeople}");
            // DateTime values are formatted with the current culture, so the same request can
            // print differently on machines with different settings.
            result.AppendLine($"From: {From}");
            result.AppendLine($"To: {To}");
            // The null-conditional reads keep a null Location from throwing; in that case the line
            // reads "Location: , , ". Longitude is written before Latitude.
            result.AppendLine($"Location: {Location?.Name}, {Location?.Longitude}, {Location?.Latitude}");

            return result.ToString();
        }

    }
}
