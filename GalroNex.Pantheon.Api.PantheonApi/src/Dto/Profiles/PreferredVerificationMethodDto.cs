/*
 * Preferred verification channels are numbered from 1, so 0 names none of them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public enum PreferredVerificationMethodDto
    {
        Email = 1,
        Phone = 2,
        SocialProvider = 3
    }
}
