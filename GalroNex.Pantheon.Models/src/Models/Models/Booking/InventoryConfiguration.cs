/*
 * Describes one inventory configuration: type, capacity and description, plus linked product
 * variant, product type and room configuration ids.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class InventoryConfiguration
    {
        public string Id { get; set; }
        /// <summary>
        /// All the int fields here are nullable, so any may be unset.
        /// </summary>
        public int? InventoryConfigurationTypeId { get; set; }
		public int? Capacity { get; set; }
		public string Description { get; set; }
		public int? ProductVariantId { get; set; }
		public int? ProductTypeId { get; set; }
		public string ProductDescription { get; set; }
		public int? RoomConfigurationId { get; set; }
	}
}
