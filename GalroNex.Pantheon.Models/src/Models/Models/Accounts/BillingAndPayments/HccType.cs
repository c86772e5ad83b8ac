/*
 * Token (0) or PreAuth (1); both payment aliases equal PreAuth.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum HccType
    {
        Token = 0,
        PreAuth = 1,
        ProductPayment = PreAuth,
        MembershipPayment = PreAuth
    }
}
