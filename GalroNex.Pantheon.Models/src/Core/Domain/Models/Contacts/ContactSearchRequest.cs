/*
 * Carries the filters, paging and sorting for a contact search; filters are nullable, while paging
 * starts at page 1 of 10 results, sorted ascending.
 */
using GalroNex.Pantheon.Core.Domain.Models.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Models.Contacts
{
    public class ContactSearchRequest
    {
        public string ContactName { get; set; }
        public IEnumerable<int?> HomeCentresNumbers { get; set; }
        public IEnumerable<int?> Roles { get; set; }
        public bool? IsAdmin { get; set; }
        public bool? HasMemberships { get; set; }
        public bool? HasNetworkDevices { get; set; }

        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        /// <summary>
        /// nameof yields the string "PersonalName", so this default sort key follows any rename of
        /// Contact.PersonalName.
        /// </summary>
        public string SortBy { get; set; } = nameof(Contact.PersonalName);
        public SortDirectionType SortDirection { get; set; } = SortDirectionType.Asc;
        public IEnumerable<string> Facets { get; set; }
    }
}
