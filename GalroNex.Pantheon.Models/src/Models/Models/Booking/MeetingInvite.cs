using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    /// <summary>
    /// Plain data holder with no change notification, so edits made after binding are not pushed to
    /// the screen.
    /// </summary>
    public sealed class MeetingInvite
    {
        /// <summary>
        /// Meeting subject
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// What additional comments to be sent to the attendees of the meeting (predefined comment)
        /// </summary>
        public string AdditionalComments { get; set; }

        public List<Attendee> Attendees { get; set; }
    }
}
