/*
 * Describes one slot held by a temporary reservation: its expiry, room and inventory details,
 * occupancy, visit flags, discount, price and the services that can be added to it.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation
{
	using System;
	using System.Collections.Generic;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
	using Newtonsoft.Json;

	public sealed class SlotDto
	{
		public string Id { get; set; }

		public string ImageUrl { get; set; }

		public int ReservationReference { get; set; }

		public DateTime Expiry { get; set; }

		public int WorkspaceTypeId { get; set; }

		/// <summary>
		/// Newtonsoft maps the JSON name inventoryConfiguration onto this property, whose C# name
		/// ends in Dto.
		/// </summary>
		[JsonProperty("inventoryConfiguration")]
		public InventoryConfigurationDto InventoryConfigurationDto { get; set; }

		public int? RoomConfigurationId { get; set; }

		public RoomTypeDto RoomType { get; set; }

		public int NumberOfPeople { get; set; }

		/// <summary>
		/// StartTime and EndTime are nullable, unlike Expiry, so a slot may carry no time range.
		/// </summary>
		public DateTime? StartTime { get; set; }

		public DateTime? EndTime { get; set; }

		public bool IsFreeVisit { get; set; }

		public bool IsPrePaidVisit { get; set; }

		public bool IsOutOfHours { get; set; }

		/// <summary>
		/// As a nullable bool, IsUnavailable can be true, false or unset.
		/// </summary>
		public bool? IsUnavailable { get; set; }

		public int InventoryId { get; set; }

		public float DiscountPercentage { get; set; }

		public PriceDto Price { get; set; }

		public IEnumerable<ServiceDto> AvailableServices { get; set; }

		public IEnumerable<PriceModifierDto> PriceModifiers { get; set; }

		public bool IsProvisional { get; set; }
	}
}
