/*
 * Request body pairing a referred customer with a location and a terms-acceptance flag.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class CreateReferralRequest
{
    public ReferralCustomer Customer { get; set; }
    public string Location { get; set; }
    public bool AgreedToTermsAndConditions { get; set; }
}
