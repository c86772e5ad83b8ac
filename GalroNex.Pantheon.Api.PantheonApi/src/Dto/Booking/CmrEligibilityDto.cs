/*
 * Two flags about a community meeting room, plus a booking id carried as a string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class CmrEligibilityDto
    {
        public bool ShowCommunityMeetingRoom { get; set; }

        public bool CanBookCommunityMeetingRoom { get; set; }

        public string BookingId { get; set; }
    }
}
