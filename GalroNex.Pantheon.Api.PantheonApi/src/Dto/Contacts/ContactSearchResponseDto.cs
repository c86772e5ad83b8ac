/*
 * One contact search result. HomeCentre is its only nullable member, Roles holds per-centre
 * key-contact entries and KeyContactRoles is a flat list of integer role ids.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using Centres;

public sealed class ContactSearchResponseDto
{
    public string Id { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string EmailAddress { get; set; }

    public CentreDto? HomeCentre { get; set; }

    public IEnumerable<CentreKeyContactsDto> Roles { get; set; }

    public IEnumerable<int> KeyContactRoles { get; set; }

    public bool IsAdmin { get; set; }

    public bool HasMemberships { get; set; }

    public bool HasNetworkDevices { get; set; }

    public bool HasUserProfile { get; set; }
}
