/*
 * Validation request whose fields are Field objects; otherwise it has the same shape as
 * DirectDebitValidationRequest, which uses DirectDebitField.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ValidationRequest
    {
        #region Public Properties

        public string CountryIsoCode { get; set; }

        public IEnumerable<Field> Fields { get; set; }

        public BankRulesPaymentOrigin? PaymentOrigin { get; set; }

        public ValidationRequestPaymentType ValidationType { get; set; }

        #endregion
    }
}
