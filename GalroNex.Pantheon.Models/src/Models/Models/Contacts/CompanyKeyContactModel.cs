namespace GalroNex.Pantheon.Models.Models.Contacts
{
    /// <summary>
    /// Represents an Key Contact
    /// </summary>
    public sealed class CompanyKeyContactModel
    {
        /// <summary>
        /// Gets or sets the key contact role name translation.
        /// </summary>
        /// <value>
        /// Key contact name translation.
        /// </value>
        public string KeyContactRoleNameTranslation { get; set; }

        /// <summary>
        /// Gets or sets the contact identifier
        /// </summary>
        /// <value>
        /// The contact identifier
        /// </value>
        public string ContactId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use default key contacts].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use default key contacts]; otherwise, <c>false</c>.
        /// </value>
        public bool UseDefaultKeyContacts { get; set; }

        /// <summary>
        /// Gets or sets the contact role identifier
        /// </summary>
        /// <value>
        /// The contact role identifier
        /// </value>
        public ContactRoleType ContactRoleId { get; set; }

        /// <summary>
        /// Gets or sets the name of the contact role
        /// </summary>
        /// <value>
        /// The name of the contact role
        /// </value>
        public string ContactRoleName { get; set; }

        /// <summary>
        /// Gets or sets the full name.
        /// </summary>
        /// <value>
        /// The full name.
        /// </value>
        public string FullName { get; set; }
        
        /// <summary>
        /// Gets or sets the centre number.
        /// </summary>
        /// <value>
        /// The centre number.
        /// </value>
        public int CentreNumber { get; set; }

        /// <summary>
        /// Gets or sets the same contact message display for the key contact.
        /// </summary>
        /// <value>
        /// Same contact message display for the key contact.
        /// </value>
        public string SameContactMessage { get; set; }
    }
}
