/*
 * Request body pairing a centre number with an active flag.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public sealed class ChangeLocationRequestDto
    {
        public bool IsActive { get; set; }
        public int CentreNumber { get; set; }
    }
}
