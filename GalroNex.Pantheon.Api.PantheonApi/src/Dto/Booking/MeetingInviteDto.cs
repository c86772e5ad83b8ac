/*
 * Holds a meeting invite's subject, additional comments and attendee list.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class MeetingInviteDto
    {
        public string Subject { get; set; }

        public string AdditionalComments { get; set; }

        /// <summary>
        /// Stays null unless set, because the class creates no list itself.
        /// </summary>
        public List<AttendeeDto> Attendees { get; set; }
    }
}
