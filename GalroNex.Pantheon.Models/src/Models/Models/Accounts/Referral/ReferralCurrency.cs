/*
 * Identifies a referral reward currency by a single string Id.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class ReferralCurrency
{
    public string Id { get; set; }
}
