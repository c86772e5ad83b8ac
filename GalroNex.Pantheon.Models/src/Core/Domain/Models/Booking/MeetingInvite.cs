/*
 * Data holder for a meeting invitation, with a subject, free-text comments and an attendee list
 * that is null until assigned.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Models.Booking
{
    public class MeetingInvite
    {
        public string Subject { get; set; }
        public string AdditionalComments { get; set; }
        public List<Attendee> Attendees { get; set; }        
    }
}
