/*
 * Describes one termination enquiry: its date, reason id, continuity acceptance and exit fees,
 * which stay null when not supplied.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class TerminationEnquiryDto
    {
        public string Id { get; set; }
        public bool IsBusinessContinuityAccepted { get; set; }
        public DateTime TerminationDate { get; set; }
        public int TerminationReasonId { get; set; }
        public IEnumerable<ExitFeeDto> ExitFees { get; set; }
    }
}
