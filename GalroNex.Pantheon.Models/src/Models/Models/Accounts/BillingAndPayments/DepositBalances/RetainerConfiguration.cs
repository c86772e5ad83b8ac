/*
 * Plain data record of per-country retainer bank-detail rules, keyed by country ISO code. It holds
 * field rules and correspondent bank field rules keyed by name, mandatory field names, and flags
 * for IBAN support, account-or-IBAN choice and validation.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class RetainerConfiguration
    {
        public string CountryIsoCode { get; set; }
        public Dictionary<string, Field> FieldRules { get; set; }
        public Dictionary<string, Field> CorrespondentBankFieldRules { get; set; }
        public bool AllowEitherAccountOrIban { get; set; }
        public bool IsIbanSupported { get; set; }
        public IEnumerable<string> MandatoryFields { get; set; }
        public bool ShouldValidate { get; set; }
    }
}
