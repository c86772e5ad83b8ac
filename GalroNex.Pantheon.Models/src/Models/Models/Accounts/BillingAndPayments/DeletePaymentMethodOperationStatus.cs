/*
 * Gives five distinct reasons, 0 to 4, that block deleting a payment method; every later name is
 * an alias, so comparing or switching on it matches its target's value.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    /// <summary>
    /// Zero is a blocking reason, so a default value is not "no reason".
    /// </summary>
    public enum DeletePaymentMethodOperationStatus
    {
        PaymentMethodUsedByFutureShortStayBooking = 0,
        DefaultPaymentMethod = 1,
        LastPaymentMethodAndUsedByNotCompletedLongTermBooking = 2,
        LastPaymentMethodWithActiveMembership = 3,
        LastAndDefaultPaymentMethod = 4,
        /// <summary>
        /// TransactionHappening, HasPendingTransactions and PendingPaymentMethodProcessing all
        /// equal 0.
        /// </summary>
        TransactionHappening = PaymentMethodUsedByFutureShortStayBooking,
        HasPendingTransactions = PaymentMethodUsedByFutureShortStayBooking,
        PendingPaymentMethodProcessing = PaymentMethodUsedByFutureShortStayBooking,
        ContractRelated = LastPaymentMethodAndUsedByNotCompletedLongTermBooking,
        LastRentPayment = LastPaymentMethodWithActiveMembership,
        LastAdditionalChargePayment = LastAndDefaultPaymentMethod
    }
}
