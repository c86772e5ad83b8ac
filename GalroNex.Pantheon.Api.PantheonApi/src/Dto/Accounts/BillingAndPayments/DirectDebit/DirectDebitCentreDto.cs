/*
 * Describes one centre's direct debit setup: the customer and account it belongs to, its
 * addresses, its direct debit type and the creditor collecting payment.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitCentreDto
    {
        public string AccountId { get; set; }

        public string CustomerType { get; set; }

        public string CustomerTypeDescription { get; set; }

        /// <summary>
        /// This is an int here, while SetDefaultCentresPaymentMethodRequestDto sends centre numbers
        /// as strings, so callers must convert between the two.
        /// </summary>
        public int CentreNumber { get; set; }

        public string CentreName { get; set; }

        public string AccountName { get; set; }

        public string Brand { get; set; }

        public string Language { get; set; }

        public AddressDto Address { get; set; }

        /// <summary>
        /// This is kept apart from Address, so a centre's address and its account's address can
        /// differ.
        /// </summary>
        public AddressDto AccountAddress { get; set; }

        public DirectDebitTypeDto DirectDebitType { get; set; }

        public string CreditorName { get; set; }

        public string CreditorId { get; set; }

        public string FinancialAccountId { get; set; }
    }
}
