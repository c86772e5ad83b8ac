/*
 * Holds an attendee's name, email address and optional language id, and supplies a display string
 * for them.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonalName;

namespace GalroNex.Pantheon.Core.Domain.Models.Booking
{
    public class Attendee
    {
        public PersonalName PersonalName { get; set; } = new PersonalName();
        public string Email { get; set; }
        public int? LanguageId { get; set; }

        /// <summary>
        /// Falls back to Email when the short-name format of PersonalName is null, empty or
        /// whitespace.
        /// </summary>
        public override string ToString() => string.IsNullOrWhiteSpace(PersonalName.ToString(PersonalNameFormat.ShortName)) ? Email : PersonalName.ToString(PersonalNameFormat.ShortName);
    }
}
