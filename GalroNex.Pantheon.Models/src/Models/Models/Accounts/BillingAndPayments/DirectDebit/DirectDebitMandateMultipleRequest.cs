/*
 * Request body that sets up one direct debit mandate across several accounts in one country,
 * carrying the shared mandate details once.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitMandateMultipleRequest
    {
        #region Public Properties

        public IEnumerable<DirectDebitMultipleAccount> Accounts { get; set; }

        public string CountryIsoCode { get; set; }

        public DirectDebitType DirectDebitType { get; set; }

        public DirectDebitMandate DirectDebit { get; set; }

        #endregion
    }
}
