/*
 * Describes a service requested against a slot, with its quantity, timing, category and both a
 * price and a local price.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation
{
	using System.Collections.Generic;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

	public sealed class ServiceReservationDto
	{
		public int ServiceId { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// Delivery times are a list of strings, separate from the single StartTime and EndTime
		/// strings.
		/// </summary>
		public List<string> DeliveryTimes { get; set; }

		public string StartTime { get; set; }

		public string EndTime { get; set; }

		public int Quantity { get; set; }

		public IdNamePairDto ServiceDeliveryType { get; set; }

		public PriceDto Price { get; set; }

		public PriceDto LocalPrice { get; set; }

		/// <summary>
		/// ServiceSaleId and CategoryId are nullable, so either may be absent.
		/// </summary>
		public int? ServiceSaleId { get; set; }

		public int? CategoryId { get; set; }

		public string CategoryName { get; set; }
	}
}
