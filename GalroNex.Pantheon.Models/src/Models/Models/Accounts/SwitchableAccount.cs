/*
 * An Account with a contact id, a primary financial account and a current-account flag.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts;

public sealed class SwitchableAccount : Account
{
    public string ContactId { get; set; }
    public PrimaryFinancialAccount PrimaryFinancialAccount { get; set; }
    public bool IsCurrentAccount { get; set; }
}
