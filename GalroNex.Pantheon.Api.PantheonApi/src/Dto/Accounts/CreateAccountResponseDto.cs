/*
 * Result of account creation, carrying two string identifiers: one for the account and one for the
 * contact.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class CreateAccountResponseDto
{
    public string AccountId { get; set; }

    public string ContactId { get; set; }
}
