/*
 * Holds one string rule for updating an account's tax number.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public sealed class AccountUpdateRulesDto
{
    public string TaxNumberUpdateRule { get; set; }
}
