/*
 * Statuses 0 to 2; InProcess equals Pending, and Invalid equals Expired.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum PaymentMethodStatus
    {
        Active = 0,
        Expired = 1,
        Pending = 2,
        InProcess = Pending,
        Invalid = Expired
    }
}
