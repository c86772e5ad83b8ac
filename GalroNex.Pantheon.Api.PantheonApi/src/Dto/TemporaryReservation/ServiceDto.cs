/*
 * Describes one service that can be offered with a slot, with its delivery type, pricing flags and
 * price.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation
{
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

	public sealed class ServiceDto
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string CommonName { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// The delivery type is an id and name pair rather than a fixed enum.
		/// </summary>
		public IdNamePairDto ServiceDeliveryType { get; set; }

		public bool RequiresAdvanceNotice { get; set; }

		public bool IsVariablePrice { get; set; }

		public bool MustMatchDelegates { get; set; }

		public PriceDto Price { get; set; }
	}
}
