/*
 * Referral reward amount as a double, paired with its currency.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.Referral;

public sealed class ReferralRewardDto
{
    public double Amount { get; set; }

    public ReferralCurrencyDto Currency { get; set; }
}
