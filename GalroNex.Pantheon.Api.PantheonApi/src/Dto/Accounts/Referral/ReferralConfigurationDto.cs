/*
 * Referral settings: the reward on offer and a link to the terms and conditions.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.Referral;

public sealed class ReferralConfigurationDto
{
    public ReferralRewardDto ReferralReward { get; set; }

    public string TermsAndConditionsUrl { get; set; }
}
