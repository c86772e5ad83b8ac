/*
 * Holds the TerminationEnquiryDto id and acceptance flag, without a date or reason.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class TerminationConfirmRequestDto
    {
        public string Id { get; set; }
        public bool IsBusinessContinuityAccepted { get; set; }
    }
}
