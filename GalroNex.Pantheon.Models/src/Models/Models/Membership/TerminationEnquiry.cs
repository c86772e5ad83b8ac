/*
 * Collects an id, a continuity flag, a termination date and a reason id.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class TerminationEnquiry
    {
        public string Id { get; set; }

        public bool isBusinessContinuityAccepted { get; set; }

        /// <summary>
        /// Left unset, this stays DateTime.MinValue.
        /// </summary>
        public DateTime TerminationDate { get; set; }

        public int TerminationReasonId { get; set; }
    }
}
