/*
 * Pairs a reward amount, held as a double, with its ReferralCurrency.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class ReferralReward
{
    public double Amount { get; set; }
    public ReferralCurrency Currency { get; set; }
}
