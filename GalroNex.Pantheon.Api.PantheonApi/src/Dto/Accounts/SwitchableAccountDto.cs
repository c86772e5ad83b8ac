/*
 * Extends AccountDto with a contact id and a PrimaryFinancialAccountDto summary; the type is
 * marked Obsolete for future removal.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

[Obsolete("Will be removed in the future")]
public sealed class SwitchableAccountDto: AccountDto
{
    public string ContactId { get; set; }
        
    public PrimaryFinancialAccountDto PrimaryFinancialAccount { get; set; }
}
