/*
 * Holds optional password length bounds, a pattern string and a minimum mobile version, any of
 * which may be null.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.UiConfiguration;

public sealed class PasswordPolicyDto
{
    public int? MinimumLength { get; set; }
    public int? MaximumLength { get; set; }
    public string Regex { get; set; }
    public string MinimumMobileVersion { get; set; }
}
