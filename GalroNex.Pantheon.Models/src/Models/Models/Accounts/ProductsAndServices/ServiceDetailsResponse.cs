/*
 * Carries a sequence of services together with a continuation token string returned alongside
 * them.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public class ServiceDetailsResponse
    {
        public IEnumerable<Service> Services { get; set; }

        public string ContinuationToken { get; set; }
    }
}
