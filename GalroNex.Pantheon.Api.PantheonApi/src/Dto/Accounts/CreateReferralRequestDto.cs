/*
 * Request body for creating a referral: the referred customer's name, email and phone, a location
 * string and whether the terms and conditions were agreed.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class CreateReferralRequestDto
{
    public ReferralCustomerDto Customer { get; set; }

    public string Location { get; set; }

    public bool AgreedToTermsAndConditions { get; set; }
}

public sealed class ReferralCustomerDto
{
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Email { get; set; }

    public string PhoneNumber { get; set; }
}
