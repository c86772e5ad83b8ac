/*
 * Holds a profile's identifier, email, name, title and country ISO code; every field is nullable
 * and unset by default.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;

public sealed class ProfileDto
{
    public string? Id { get; set; }

    public string? Email { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? Title { get; set; }

    public string? CountryIsoCode { get; set; }
}
