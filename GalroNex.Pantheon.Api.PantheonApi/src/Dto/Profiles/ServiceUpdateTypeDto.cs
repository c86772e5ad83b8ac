/*
 * Kinds of profile update, from UpdatePrimaryEmail (0) to LinkSocialProvider (3).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public enum ServiceUpdateTypeDto
    {
        UpdatePrimaryEmail,
        UpdateSecondaryEmail,
        UpdateTelephoneNumber,
        LinkSocialProvider
    }
}
