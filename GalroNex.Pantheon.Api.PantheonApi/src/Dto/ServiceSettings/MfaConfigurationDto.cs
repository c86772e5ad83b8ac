/*
 * Links a contact identifier to the mail forwarding address configured for it.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class MfaConfigurationDto
{
    public string? Id { get; set; }
    public string? ContactId { get; set; }
    public MailForwardingAddressDto? Address { get; set; }
}
