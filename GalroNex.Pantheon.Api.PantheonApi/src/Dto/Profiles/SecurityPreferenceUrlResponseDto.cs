/*
 * Response carrying a single URL for security preferences.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public class SecurityPreferenceUrlResponseDto
    {
        public string PreferenceUrl { get; set; }
    }
}
