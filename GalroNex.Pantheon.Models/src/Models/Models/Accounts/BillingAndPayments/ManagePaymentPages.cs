/*
 * Payment management pages; Folders shares value 0 with ManageCompanyPaymentMethods.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum ManagePaymentPages
    {
        ManageCompanyPaymentMethods = 0,
        PaymentPreferences = 1,
        Folders = ManageCompanyPaymentMethods
    }
}
