/*
 * Carries an account's identity, its default key contacts and per-centre key contact groups; both
 * lists may be null.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto;

using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

public sealed class AccountKeyContactsDto
{
    public string? AccountId { get; set; }

    public string? AccountName { get; set; }

    public IEnumerable<KeyContactDto>? DefaultKeyContacts { get; set; }

    public List<CentreKeyContactsDto>? CentresKeyContacts { get; set; }
}
