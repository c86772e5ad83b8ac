/*
 * Describes one inventory configuration: an id, a description, an optional capacity, and the
 * product variant, type and description it links to.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class InventoryConfigurationDto
    {
        public string Id { get; set; }

        public int? InventoryConfigurationTypeId { get; set; }

        /// <summary>
        /// Null means no capacity is given, which is distinct from 0.
        /// </summary>
        public int? Capacity { get; set; }

        public string Description { get; set; }

        public int? ProductVariantId { get; set; }

        public int? ProductTypeId { get; set; }

        public string ProductDescription { get; set; }

        public int? RoomConfigurationId { get; set; }
    }
}
