/*
 * Carries one discount offering: a link, a partner logo and the vendors it covers.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public class VendorDiscountsDto
    {

        public string Url { get; set; }

        public string PartnerLogo { get; set; }

        public IEnumerable<VendorDto> Vendors { get; set; }

    }
}
