/*
 * Paged account search criteria: free text, location ids, product names, requested facets, and
 * flags for primary contact info and last-usage ordering.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class AccountFilterRequest : PagedRequest
    {
        public string SearchText { get; set; }
        public IEnumerable<int> Locations { get; set; }
        public IEnumerable<string> Products { get; set; }
        public bool IncludePrimaryContactInfo { get; set; }
        public bool OrderByLastUsage { get; set; }
        public IEnumerable<string> Facets { get; set; }
    }
}
