/*
 * Groups the referral reward with the terms and conditions URL.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class ReferralConfiguration
{
    public ReferralReward ReferralReward { get; set; }
    public string TermsAndConditionsUrl { get; set; }
}
