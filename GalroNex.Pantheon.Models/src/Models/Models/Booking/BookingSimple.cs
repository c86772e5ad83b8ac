/*
 * Holds a booking's id with its reference and reservation reference strings.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingSimple
	{
		public string Id { get; set; }
		public string ReferenceNumber { get; set; }
		public string ReservationReference { get; set; }
	}
}
