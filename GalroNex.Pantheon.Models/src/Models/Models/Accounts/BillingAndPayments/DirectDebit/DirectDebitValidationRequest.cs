/*
 * Request to validate direct debit field values for a country. PaymentOrigin is nullable and may
 * be left unset, while ValidationType always carries a value.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitValidationRequest
    {
        #region Public Properties

        public string CountryIsoCode { get; set; }

        public IEnumerable<DirectDebitField> Fields { get; set; }

        public BankRulesPaymentOrigin? PaymentOrigin { get; set; }

        public ValidationRequestPaymentType ValidationType { get; set; }

        #endregion
    }
}
