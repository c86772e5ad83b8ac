using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    /// <summary>
    /// Direct-debit view of one account at one centre, pairing the account holder's data with
    /// creditor details and the other centres it covers.
    /// </summary>
    public sealed class DirectDebitAccountCentreDto
    {
        /// <summary>The unique ID of the account holder.</summary>
        public string AccountId { get; set; }

        /// <summary>The primary contact ID of the account holder.</summary>
        public string ContactId { get; set; }

        /// <summary>The account type of the account holder.</summary>
        public string CustomerType { get; set; }

        /// <summary>The description of the account type of the account holder.</summary>
        public string CustomerTypeDescription { get; set; }

        /// <summary>The unique ID of the centre.</summary>
        public int CentreNumber { get; set; }

        /// <summary>The current name of the centre.</summary>
        public string CentreName { get; set; }

        /// <summary>The name of the account holder</summary>
        public string AccountName { get; set; }

        /// <summary>The brand of CRM entity data.</summary>
        public string Brand { get; set; }

        /// <summary>The language of the account holder.</summary>
        public string Language { get; set; }

        /// <summary>An object with the billing address details of the centre.</summary>
        public AddressDto Address { get; set; }

        /// <summary>An object with the account holder's billing address.</summary>
        public AddressDto AccountAddress { get; set; }

        /// <summary>
        /// Scheme type of the direct debit; the creditor fields below describe who collects under
        /// it.
        /// </summary>
        public DirectDebitTypeDto DirectDebitType { get; set; }

        /// <summary>The name of the direct debit creditor.</summary>
        public string CreditorName { get; set; }

        /// <summary>The ID of the direct debit creditor.</summary>
        public string CreditorId { get; set; }

        /// <summary>The unique ID of the financial account that is paying via direct debit.</summary>
        public string FinancialAccountId { get; set; }

        /// <summary>List of centres with mandate in other centres.</summary>
        public IEnumerable<DirectDebitCentreDto> Centres { get; set; }
    }
}
