using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Models.Models.Transactions
{
    /// <summary>
    /// Centre transaction 
    /// </summary>
    public sealed class CentreTransaction
    {
        /// <summary>
        /// Transaction Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// The numeric id of the centre, null for funds transfer made by finance personnel
        /// </summary>
        public int? CentreNumber { get; set; }
        /// <summary>
        /// The confirmed foreign exchange rate.  Null for UK centres and transactions where no rate has yet been confirmed
        /// </summary>
        public Common.BasePrice Price { get; set; }
        /// <summary>
        /// Same value as  <see cref="Price"/>   for non-foreign centres.
        /// The amount in Sterling.  Can be null in situations where finance personnel manually process a non-Sterling funds transfer in Sterling
        /// </summary>
        public Common.BasePrice LocalPrice { get; set; }
        /// <summary>
        /// The calendar day the transaction is to be credited to the account (calculated from the transaction dateTime in the correct timezone)
        /// </summary>
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// The type of transaction (CCD,DCC,IJC, etc). See <see cref="TransactionTypes"/>
        /// </summary>
        public string TransactionTypeId { get; set; }
        /// <summary>
        /// Generally the reference from the payment provider. eg. WorldPay transaction number
        /// </summary>
        public string TransactionReference { get; set; }
        /// <summary>
        /// Used almost exclusively by the finance dept, the foreign exchange rate applicable to this transaction in case this isn't simply the same as <see cref="Price"/>
        /// </summary>
        public Common.BasePrice ExchangePrice { get; set; }
        /// <summary>
        /// The legal serial number associatd with this invoice if this has been set.
        /// </summary>
        public string LegalFolioNumber { get; set; }
        /// <summary>
        /// The payment status of the invoice associated with this transaction 
        /// </summary>
        public InvoicePaymentStatus? PaymentStatus { get; set; }
        /// <summary>
        /// If true this document was originally created in English 
        /// </summary>
        public bool? IsOriginalEnglish{get;set;}
        /// <summary>
        /// The name of the centre 
        /// </summary>    
        public string CentreName {get;set;}
        /// <summary>
        /// If true, the centre is an ops centre
        /// </summary>
        public bool IsOpsCentre { get; set; }
        /// <summary>
        /// If true, the statement of account is enabled
        /// </summary>
        public bool IsSoaEnabled { get; set; }
        /// <summary>
        /// The ISO code of the country
        /// </summary>
        public string CountryIsoCode { get; set; }
        /// <summary>
        /// The Formatted price 
        /// </summary>    
        public string FormattedPrice { get; set; }
        /// <summary>
        /// The Formatted price at exchange price
        /// </summary>    
        public string FormattedLocalPrice { get; set; }
        /// <summary>
        /// If true, the transaction can be paid
        /// </summary>
        public bool IsPayable { get; set; }
        /// <summary>
        /// The financial account of the transaction
        /// </summary>
        public FinancialAccount FinancialAccount { get; set; }
        /// <summary>
        /// The current balance of the invoice
        /// </summary>
        public BasePrice OutstandingBalance { get; set; }
        /// <summary>
        /// The remaining balance
        /// </summary>
        public BasePrice RemainingBalance { get; set; }
        /// <summary>
        /// The reference to display
        /// </summary>
        public string DisplayReference { get; set; }
        /// <summary>
        /// Used for display list of document types that can be selected, an optional object
        /// </summary>
        public IEnumerable<FinancialDocumentType> FinancialDocumentTypes { get; set; } = Enumerable.Empty<FinancialDocumentType>();
    }
}
