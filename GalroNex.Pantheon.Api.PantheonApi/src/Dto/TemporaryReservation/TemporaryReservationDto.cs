/*
 * Holds a temporary reservation for a centre, with its slots, confirmation state and banner
 * messages.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation
{
	using System.Collections.Generic;
	using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;

	public sealed class TemporaryReservationDto
	{
		public string Id { get; set; }

		public int CentreNumber { get; set; }

		public IEnumerable<SlotDto> Slots { get; set; }

		public bool IsConfirmed { get; set; }

		public ConfirmationDto Confirmation { get; set; }

		/// <summary>
		/// CardCentreNumber is nullable and separate from the required CentreNumber.
		/// </summary>
		public int? CardCentreNumber { get; set; }

		public CentreDto Centre { get; set; }

		public IEnumerable<string> BannerMessages { get; set; }
	}
}
