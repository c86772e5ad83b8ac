/*
 * Request data for a centre telephony assignment; the extension and PIN are strings.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public sealed class CreateTelephonyAssignmentRequestDto
    {
        public int CentreNumber { get; set; }
        public string Extension { get; set; }
        public string Pin { get; set; }
    }
}
