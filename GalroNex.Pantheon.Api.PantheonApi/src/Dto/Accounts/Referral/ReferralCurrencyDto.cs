/*
 * Currency of a referral reward, identified only by a string Id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.Referral;

public sealed class ReferralCurrencyDto
{
    public string Id { get; set; }
}
