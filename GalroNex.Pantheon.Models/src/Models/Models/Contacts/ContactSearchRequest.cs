using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
    /// <summary>
    /// Represents a request to search for contacts
    /// </summary>
    public sealed class ContactSearchRequest
    {
        /// <summary>
        /// Gets or sets the name of the contact 
        /// </summary>
        /// <value>
        /// The name of the contact 
        /// </value>
        public string ContactName { get; set; }
        
        /// <summary>
        /// Gets or sets the home centre numbers
        /// </summary>
        /// <value>
        /// The home centre numbers
        /// </value>
        public IEnumerable<int?> HomeCentresNumbers { get; set; }
        
        /// <summary>
        /// Gets or sets the roles
        /// </summary>
        /// <value>
        /// The roles
        /// </value>
        public IEnumerable<int?> Roles { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this contact is admin of an account
        /// </summary>
        /// <value>
        ///   <c>true</c> if this contact is admin; otherwise, <c>false</c>
        /// </value>
        public bool? IsAdmin { get; set; } 
        
        /// <summary>
        /// Gets or sets a value indicating whether the contact has Signpost membership
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has memberships; otherwise, <c>false</c>.
        /// </value>
        public bool? HasMemberships { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this contact has network devices
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has network devices; otherwise, <c>false</c>.
        /// </value>
        public bool? HasNetworkDevices { get; set; }

        /// <summary>
        /// Gets or sets the page number for the request
        /// </summary>
        /// <value>
        /// The page to retrieve
        /// </value>
        public int Page { get; set; } = 1;
        
        /// <summary>
        /// Gets or sets the page size for the request
        /// </summary>
        /// <value>
        /// The page size
        /// </value>
        public int PageSize { get; set; } = 10;
        
        /// <summary>
        /// Gets or sets the property to sort by
        /// </summary>
        public string SortBy { get; set; } = nameof(Contact.ContactId);
        
        /// <summary>
        /// Gets or sets the sort direction
        /// </summary>
        public SortDirectionType SortDirection { get; set; } = SortDirectionType.Asc;
        
        /// <summary>
        /// Gets or sets the facets
        /// </summary>
        public IEnumerable<string> Facets { get; set; }
    }
}
