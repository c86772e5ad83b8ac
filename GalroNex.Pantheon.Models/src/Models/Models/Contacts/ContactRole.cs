using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
    /// <summary>
    /// Represents a contact role associated with an account
    /// </summary>
    public sealed class ContactRole
    {
        /// <summary>
        /// Gets or sets the account identifier
        /// </summary>
        /// <value>
        /// The account identifier
        /// </value>
        public string AccountId { get; set; }
        
        /// <summary>
        /// Gets or sets the centres
        /// </summary>
        /// <value>
        /// The centres
        /// </value>
        public IEnumerable<CentreRole> Centres { get; set; }
    }
}
