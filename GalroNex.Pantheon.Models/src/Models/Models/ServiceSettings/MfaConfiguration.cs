/*
 * Links a configuration id and a contact id to a MailForwardingAddress.
 */
namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class MfaConfiguration
{
    public string Id { get; set; }
    public string ContactId { get; set; }
    public MailForwardingAddress Address { get; set; }
}
