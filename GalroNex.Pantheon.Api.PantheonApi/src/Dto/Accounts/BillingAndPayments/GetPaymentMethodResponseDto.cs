/*
 * Response for one payment method, carrying its type alongside both card details and direct debit
 * details.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class GetPaymentMethodResponseDto
    {
        public PaymentMethodTypeDto PaymentMethodType { get; set; }

        public PaymentCardDto PaymentCard { get; set; }

        public DirectDebitDto DirectDebit { get; set; }
    }
}
