/*
 * Request body listing the termination enquiries to confirm, with a nullable IsBCAccepted flag.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class AgreementTerminationConfirmationRequestDto
    {
        public IEnumerable<TerminationEnquiryDto> TerminationEnquiries { get; set; }
        public bool? IsBCAccepted { get; set; }
    }
}
