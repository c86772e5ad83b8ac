/*
 * Holds two yes/no flags about the community meeting room and a booking identifier string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public class CMREligibilityDto
    {
        public bool ShowCommunityMeetingRoom { get; set; }
            
        public bool CanBookCommunityMeetingRoom { get; set; }
        
        public string BookingId { get; set; }
    }
}
