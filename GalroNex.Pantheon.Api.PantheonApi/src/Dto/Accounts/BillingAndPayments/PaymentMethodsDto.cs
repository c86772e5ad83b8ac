/*
 * Groups an account's payment method type with its card details and its direct debit details.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class PaymentMethodsDto
    {
        public PaymentMethodTypeDto PaymentMethodType { get; set; }

        public PaymentCardDto PaymentCard { get; set; }

        public DirectDebitDto DirectDebit { get; set; }
    }
}
