/*
 * Result of creating a referral, holding only the new referral's string Id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.Referral;

public sealed class CreateReferralResponseDto
{
    public string Id { get; set; }
}
