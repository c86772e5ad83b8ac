/*
 * Plain data record for a contact person: identifiers linking it to a profile and account, plus
 * name, email, address, phone numbers, job title and an optional home centre number.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class Contact
    {
        public string ProfileId { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        /// <summary>
        /// Starts as an empty name object, so name parts can be read on a new contact without a
        /// null check.
        /// </summary>
        public GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName PersonalName { get; set; } = new GalroNex.Pantheon.Models.Models.Common.PersonalName.PersonalName();
        public string EmailAddress { get; set; }
        public Address Address { get; set; }
        public IEnumerable<PhoneNumber> PhoneNumbers { get; set; }
        public PhoneNumber PrimaryPhoneNumber { get; set; }
        public int? HomeCentreNumber { get; set; }
        public string JobTitle { get; set; }
    }
}
