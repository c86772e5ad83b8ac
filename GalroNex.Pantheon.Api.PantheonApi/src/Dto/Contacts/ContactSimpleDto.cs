/*
 * Minimal contact reference: an id and the two name parts.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

public sealed class ContactSimpleDto
{
    public string Id { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }
}
