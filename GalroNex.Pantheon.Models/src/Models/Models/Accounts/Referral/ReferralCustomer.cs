/*
 * Contact details of a referred customer: first and last name, email and phone number, all
 * strings.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.Referral;

public sealed class ReferralCustomer
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
}
