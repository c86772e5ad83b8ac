/*
 * Pairs a booking id with a membership contract term, both as strings.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class TerminationRequestDto
    {
        public string BookingId { get; set; }
        public string MembershipContractTerm { get; set; }
    }
}
