/*
 * Outcomes a payment method deletion can report, each naming a condition tied to bookings,
 * memberships, or the method being default or last.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum DeletePaymentMethodOperationStatusDto
    {
        PaymentMethodUsedByFutureShortStayBooking,
        DefaultPaymentMethod,
        LastPaymentMethodAndUsedByNotCompletedLongTermBooking,
        LastPaymentMethodWithActiveMembership,
        LastAndDefaultPaymentMethod
    }
}
