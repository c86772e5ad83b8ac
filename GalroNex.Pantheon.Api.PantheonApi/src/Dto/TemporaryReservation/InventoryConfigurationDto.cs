namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
/// <summary>
/// This seems to be the smallest unit that can exist on its own
/// e.g. can a WD, RM or combination admit people and have a cost/s
/// </summary>
public sealed class InventoryConfigurationDto
{
		/// <summary>
		/// Id is a string here, while other DTOs use int inventory ids.
		/// </summary>
		public string Id { get; set; }

		public int? InventoryConfigurationTypeId { get; set; }

		/// <summary>
		/// Every field is nullable, so the client must handle each being absent.
		/// </summary>
		public int? Capacity { get; set; }

		public string Description { get; set; }

		public int? ProductVariantId { get; set; } // have to drop the non-null constraints to truly reconcile with TS :(

		public int? ProductTypeId { get; set; }

		public string ProductDescription { get; set; }

		public int? RoomConfigurationId { get; set; }
}
