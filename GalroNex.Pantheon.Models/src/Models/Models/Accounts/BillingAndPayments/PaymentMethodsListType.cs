/*
 * Ways to list payment methods, values 0 to 7.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public enum PaymentMethodsListType
    {
        All = 0,
        Company = 1,
        Personal = 2,
        Defaults = 3,
        Transaction = 4,
        Booking = 5,
        AvailableUserPaymentMethods = 6,
        Online = 7,
        /// <summary>
        /// Four aliases equal All (0), the default, and Customer equals Company (1); none of them
        /// adds a value.
        /// </summary>
        PaymentCardType = All,
        AllPaymentMethods = All,
        AddedPayments = All,
        Customer = Company,
        Visible = All
    }
}
