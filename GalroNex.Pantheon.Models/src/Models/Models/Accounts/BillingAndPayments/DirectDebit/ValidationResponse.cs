/*
 * Validation result. IsValid is nullable and may stay unset, and the response can carry bank data
 * alongside any errors.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ValidationResponse
    {
        #region Public Properties

        public bool? IsValid { get; set; }

        public List<ValidationError> Errors { get; set; }

        public BankData BankData { get; set; }

        #endregion
    }
}
