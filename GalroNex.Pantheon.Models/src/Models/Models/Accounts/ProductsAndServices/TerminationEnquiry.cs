/*
 * One termination request for a service, with its chosen date and reason, whether business
 * continuity was accepted, and the exit fees it carries.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class TerminationEnquiry
    {
        public string Id { get; set; }

        public bool IsBusinessContinuityAccepted { get; set; }

        public DateTime TerminationDate { get; set; }

        public int TerminationReasonId { get; set; }

        public IEnumerable<ExitFee> ExitFees { get; set; }
    }
}
