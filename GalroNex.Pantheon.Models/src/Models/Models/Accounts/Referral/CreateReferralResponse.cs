/*
 * Holds only the string Id of a created referral.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class CreateReferralResponse
{
    public string Id { get; set; }
}
