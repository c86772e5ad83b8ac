namespace GalroNex.Pantheon.Models.Models.Centres
{
    using GalroNex.Pantheon.Models.Models.Common;
    using System.Collections.Generic;
    using GalroNex.Pantheon.Models.Models.Enums;

    /// <summary>Availability information for any product the client requested information for.</summary>
    public sealed class WorkspaceAvailability
    {
        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the centre number.</summary>
        public int CentreNumber { get; set; }

        /// <summary>Gets or sets the workspace type.</summary>
        public WorkspaceType Type { get; set; }

        /// <summary>Gets or sets the product variant type.</summary>
        public string ProductVariantType { get; set; }

        /// <summary>Gets or sets the product variant type Id.</summary>
        public int? ProductVariantTypeId { get; set; }

        /// <summary>Gets or sets the room configuration.</summary>
        public IdNamePair RoomConfiguration { get; set; }

        /// <summary>Gets or sets the capacity.</summary>
        public int Capacity { get; set; }

        /// <summary>Gets or sets the characteristics.</summary>
        public IEnumerable<string> Characteristics { get; set; }

        /// <summary>Gets or sets the price.</summary>
        public Booking.Price Price { get; set; }

        /// <summary>Gets or sets the workspace price reference token.</summary>
        public string WorkspacePriceReferenceToken { get; set; }

        /// <summary>Gets or sets the workspace image URL.</summary>
        public string WorkspaceImageURL { get; set; }

        /// <summary>Gets or sets the workspace title.</summary>
        public string WorkspaceTitle { get; set; }

        /// <summary>Gets or sets a value indicating whether the workspace is suitable for Video Conference.</summary>
        public bool IsVcSuitable { get; set; }
    }
}
