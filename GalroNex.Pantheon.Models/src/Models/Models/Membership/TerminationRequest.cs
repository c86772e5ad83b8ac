/*
 * Pairs a booking id with a membership contract term, both as strings.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class TerminationRequest
    {
        public string BookingId { get; set; }

        public string MembershipContractTerm { get; set; }
    }
}
