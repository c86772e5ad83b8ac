using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
    /// <summary>
    /// Represents a contact
    /// </summary>
    public sealed class Contact
    {
        /// <summary>
        /// Gets or sets the profile identifier
        /// </summary>
        /// <value>
        /// The profile identifier
        /// </value>
        public string ProfileId { get; set; }
        
        /// <summary>
        /// Gets or sets the contact identifier
        /// </summary>
        /// <value>
        /// The contact identifier
        /// </value>
        public string ContactId { get; set; }
        
        /// <summary>
        /// Gets or sets the account identifier
        /// </summary>
        /// <value>
        /// The account identifier
        /// </value>
        public string AccountId { get; set; }
        
        /// <summary>
        /// Gets or sets the personal name
        /// </summary>
        /// <value>
        /// The personal name
        /// </value>
        public PersonalName PersonalName { get; set; } = new PersonalName();
        
        /// <summary>
        /// Gets or sets the email address
        /// </summary>
        /// <value>
        /// The email address
        /// </value>
        public string EmailAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the physical address
        /// </summary>
        /// <value>
        /// The physical address
        /// </value>
        public Address Address { get; set; }
        
        /// <summary>
        /// Gets or sets a list of phone numbers associated to the contact
        /// </summary>
        /// <value>
        /// The phone numbers
        /// </value>
        public IEnumerable<PhoneNumber> PhoneNumbers { get; set; }
        
        /// <summary>
        /// Gets or sets the primary phone number
        /// </summary>
        /// <value>
        /// The primary phone number
        /// </value>
        public PhoneNumber PrimaryPhoneNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the contact's job title
        /// </summary>
        /// <value>
        /// The job title
        /// </value>
        public string JobTitle { get; set; }
    }
}
