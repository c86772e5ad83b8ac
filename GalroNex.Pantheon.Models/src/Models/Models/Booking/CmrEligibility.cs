/*
 * Flags whether a community meeting room is shown and can be booked, with the related booking id.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
	public sealed class CmrEligibility
    {
		public bool ShowCommunityMeetingRoom { get; set; }
		public bool CanBookCommunityMeetingRoom { get; set; }
		public string BookingId { get; set; }
	}
}
