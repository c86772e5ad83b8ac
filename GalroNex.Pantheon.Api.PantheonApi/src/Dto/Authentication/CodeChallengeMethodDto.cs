/*
 * Code challenge methods stored in a byte; Plain is 0 and S256 is 1.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public enum CodeChallengeMethodDto : byte
    {
        Plain,
        S256
    }
}
