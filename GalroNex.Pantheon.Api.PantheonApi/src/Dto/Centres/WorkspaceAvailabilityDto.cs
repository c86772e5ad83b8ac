/*
 * One workspace offered in availability results: its name, centre, workspace type with size and
 * duration limits, room configuration, capacity, characteristics, price and image.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class WorkspaceAvailabilityDto
    {
        public string Name { get; set; }
        public int CentreNumber { get; set; }
        public WorkspaceTypeDto Type { get; set; }
        public string ProductVariantType { get; set; }
        /// <summary>
        /// Nullable, unlike the other ids here, so it may be absent while the ProductVariantType
        /// text is set.
        /// </summary>
        public int? ProductVariantTypeId { get; set; }
        public IdNamePairDto RoomConfiguration { get; set; }
        public int Capacity { get; set; }
        public IEnumerable<string> Characteristics { get; set; }
        public PriceDto Price { get; set; }
        public string WorkspacePriceReferenceToken { get; set; }
        /// <summary>
        /// The uppercase URL suffix carries into default serialized names.
        /// </summary>
        public string WorkspaceImageURL { get; set; }
        public bool IsVcSuitable { get; set; }
    }
}
