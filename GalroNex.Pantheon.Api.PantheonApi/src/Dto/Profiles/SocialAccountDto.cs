/*
 * Linked social account, identified only by its provider name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public class SocialAccountDto
    {
        public string ProviderName { get; set; }
    }
}
