namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    /// <summary>
    /// Carries the current default payment method through its base type, plus the one queued for
    /// the next payment.
    /// </summary>
    public sealed class PaymentMethodValueDto:PaymentMethodDto
    {
        /// <summary>An object indicating the payment method that would be used for the next payment.</summary>
        public PaymentMethodDto PendingDefaultPaymentMethod { get; set; }
    }
}
