/*
 * Holds a contact id and a personal name for filtering contacts.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class ContactFilter
    {
        public string ContactId { get; set; }
        public PersonalName PersonalName
        {
            get => _personalName;
            set => _personalName = value;
        }
        /// <summary>
        /// Starts as a new PersonalName, so reading PersonalName gives non-null until a caller
        /// assigns null.
        /// </summary>
        private PersonalName _personalName = new PersonalName();
    }
}
