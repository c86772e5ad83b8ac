namespace GalroNex.Pantheon.Models.Models.Contacts
{
    /// <summary>
    /// Represents a centre key contact
    /// </summary>
    public sealed class KeyContact
    {
        /// <summary>
        /// Gets or sets the contact identifier
        /// </summary>
        /// <value>
        /// The contact identifier
        /// </value>
        public string ContactId { get; set; }
        
        /// <summary>
        /// Gets or sets the contact role identifier
        /// </summary>
        /// <value>
        /// The contact role identifier
        /// </value>
        public ContactRoleType ContactRoleId { get; set; }
    }
}
