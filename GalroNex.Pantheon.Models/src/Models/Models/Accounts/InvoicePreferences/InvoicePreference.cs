/*
 * Holds one invoice preference: the financial accounts it covers, product type, format, language,
 * delivery method, split invoicing with its PO numbers, and frequency with its visibility.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences
{
    public sealed class InvoicePreference
    {
        public List<string> FinancialAccountId { get; set; }
        public int ProductTypeId { get; set; }
        public InvoiceFormat InvoiceFormatId { get; set; }
        public int InvoiceLanguageId { get; set; }
        public string LanguageName { get; set; }
        public InvoiceMethod InvoiceMethodId { get; set; }
        /// <summary>
        /// True for every method except Email, so a preference that uses Email reports that its
        /// delivery cannot be changed.
        /// </summary>
        public bool CanChangeDeliveryMethod => InvoiceMethodId != InvoiceMethod.Email;
        public SplitInvoicingType SplitInvoicingTypeId { get; set; }
        public List<InvoiceSplitPoNumber> PoNumbers { get; set; }
        public int? InvoiceFrequency { get; set; }
        public InvoiceFrequencyVisibility InvoiceFrequencyVisibility { get; set; }
    }
}
