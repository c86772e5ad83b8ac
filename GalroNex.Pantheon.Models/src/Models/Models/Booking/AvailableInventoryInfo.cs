#nullable enable
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Provides convenient information for inventory search result
    /// </summary>
    public sealed class AvailableInventoryInfo
    {
        /// <summary>
        /// Backing field for <see cref="CountryIsoCode"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? countryIsoCode;

        /// <summary>
        /// Backing field for <see cref="Price"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Price? price;

        /// <summary>
        /// Backing field for <see cref="LocalPrice"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Price? localPrice;

        /// <summary>
        /// Backing field for <see cref="CentreNumber"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int centreNumber;

        /// <summary>
        /// Backing field for <see cref="IsPrePaidVisit"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPrePaidVisit;

        /// <summary>
        /// Backing field for <see cref="Capacity"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int capacity;

        /// <summary>
        /// Backing field for <see cref="Location"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? location;

        /// <summary>
        /// Backing field for <see cref="InventoryConfigurationTypeId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? inventoryConfigurationTypeId;

        /// <summary>
        /// Backing field for <see cref="ProductVariantId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? productVariantId;

        /// <summary>
        /// Backing field for <see cref="RoomTypeId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int roomTypeId;

        /// <summary>
        /// Backing field for <see cref="DiscountPercentage"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal discountPercentage;

        /// <summary>
        /// Backing field for <see cref="RoomConfiguration"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdNamePair? roomConfiguration;

        /// <summary>
        /// Backing field for <see cref="InventoryName"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? inventoryName;

        /// <summary>
        /// Backing field for <see cref="InventoryId"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int inventoryId;

        /// <summary>
        /// Backing field for <see cref="IsCommunityMeetingRoom"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isCommunityMeetingRoom;

        /// <summary>
        /// Backing field for <see cref="Availabilities"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<AvailabilityInfo>? availabilities;

        /// <summary>
        /// Backing field for <see cref="IsVcSuitable"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isVcSuitable;

        /// <summary>
        /// Gets or sets the in usd price
        /// </summary>
        /// <value>The price.</value>
        public string? CountryIsoCode
        {
            // The country ISO code is kept as a raw string; no length or case rule is applied
            // here.
            get => countryIsoCode;
            set => countryIsoCode = value;
        }

        /// <summary>
        /// Gets or sets the in usd price
        /// </summary>
        /// <value>The price.</value>
        public Price? Price
        {
            // Price and LocalPrice are separate objects. Nothing here keeps them in step, so one
            // can be set while the other is null.
            get => price;
            set => price = value;
        }

        /// <summary>
        /// Gets or sets the in local currency price
        /// </summary>
        /// <value>The price.</value>
        public Price? LocalPrice
        {
            get => localPrice;
            set => localPrice = value;
        }

        /// <summary>
        /// Gets or sets the centre number.
        /// </summary>
        /// <value>The centre number.</value>
        public int CentreNumber
        {
            // CentreNumber, RoomTypeId and InventoryId are non-nullable and read 0 when not set,
            // so 0 cannot be told apart from a missing value.
            get => centreNumber;
            set => centreNumber = value;
        }

        /// <summary>
        /// A value indicating if the booking should be pre-paid.
        /// </summary>
        public bool IsPrePaidVisit
        {
            // Defaults to false when not set.
            get => isPrePaidVisit;
            set => isPrePaidVisit = value;
        }

        /// <summary>
        /// Gets or sets the Capacity.
        /// </summary>
        /// <value>The capacity for the room type.</value>
        public int Capacity
        {
            // Plain int with no range check; 0 or a negative number is stored as given.
            get => capacity;
            set => capacity = value;
        }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location of the meeting room.</value>
        public string? Location
        {
            get => location;
            set => location = value;
        }

        /// <summary>
        /// Gets or sets the inventory configuration type id.
        /// </summary>
        /// <value>The inventory configuration type id.</value>
        public int? InventoryConfigurationTypeId
        {
            // This id and ProductVariantId are nullable, which keeps "not set" (null) apart from
            // 0, unlike RoomTypeId and InventoryId.
            get => inventoryConfigurationTypeId;
            set => inventoryConfigurationTypeId = value;
        }

        /// <summary>
        /// Gets the product variant.
        /// </summary>
        /// <value>The product variant.</value>
        public int? ProductVariantId
        {
            get => productVariantId;
            set => productVariantId = value;
        }

        /// <summary>
        /// Gets or sets the room type id.
        /// </summary>
        /// <value>The room type id.</value>
        public int RoomTypeId
        {
            get => roomTypeId;
            set => roomTypeId = value;
        }

        /// <summary>
        /// Gets or sets the discount percentage.
        /// </summary>
        /// <value>The discount percentage.</value>
        public decimal DiscountPercentage
        {
            // Stored as given with no range check or rounding; decimal keeps the exact digits
            // supplied.
            get => discountPercentage;
            set => discountPercentage = value;
        }

        /// <summary>
        /// Gets or sets the room configuration.
        /// </summary>
        /// <value>The room configuration.</value>
        public IdNamePair? RoomConfiguration
        {
            // Stored by reference as given; null is allowed.
            get => roomConfiguration;
            set => roomConfiguration = value;
        }

        /// <summary>
        /// Gets or sets the name of the inventory.
        /// </summary>
        /// <value>The name of the inventory.</value>
        public string? InventoryName
        {
            get => inventoryName;
            set => inventoryName = value;
        }

        /// <summary>
        /// Gets or sets the inventory id.
        /// </summary>
        /// <value>The inventory id.</value>
        public int InventoryId
        {
            get => inventoryId;
            set => inventoryId = value;
        }

        /// <summary>
        /// Gets or sets whether community meeting room.
        /// </summary>
        /// <value>Whether community meeting room.</value>
        public bool IsCommunityMeetingRoom
        {
            get => isCommunityMeetingRoom;
            set => isCommunityMeetingRoom = value;
        }

        /// <summary>
        /// Gets the availabilities.
        /// </summary>
        /// <value>The availabilities.</value>
        public IEnumerable<AvailabilityInfo>? Availabilities
        {
            // Stored as given, and a lazy sequence runs again on each enumeration. Null and an
            // empty sequence are distinct states.
            get => availabilities;
            set => availabilities = value;
        }

        /// <summary>
        /// Gets or sets whether vc suitable.
        /// </summary>
        /// <value>Whether vc suitable.</value>
        public bool IsVcSuitable
        {
            get => isVcSuitable;
            set => isVcSuitable = value;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Identifies the result by centre and inventory alone, so two results that differ only
            // in price or availability print identically.
            var builder = new StringBuilder();
            // Output is two lines, each ending with Environment.NewLine. For example, centre 12
            // and inventory 345 give "Centre number: 12" and then "Inventory id: 345".
            builder.AppendLine(string.Format("{0}: {1}", "Centre number", CentreNumber));
            builder.AppendLine(string.Format("{0}: {1}", "Inventory id", InventoryId));
            return builder.ToString();
        }
    }
}
