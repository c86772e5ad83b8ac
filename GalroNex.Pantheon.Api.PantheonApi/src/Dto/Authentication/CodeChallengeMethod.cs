/*
 * Code challenge methods stored in a byte; same members and values as CodeChallengeMethodDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public enum CodeChallengeMethod : byte
    {
        Plain,
        S256
    }
}
