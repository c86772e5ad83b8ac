/*
 * Carries one invoice's header data as plain settable properties, with no logic or validation.
 * Amounts appear both as raw decimals and as BasePriceDto values, and the centre appears both as a
 * number and as a CentreBaseDto. Nothing here keeps either pair in step.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class InvoiceDto
    {
        public string      Id                  { get; set; }
        public string      AccountId           { get; set; }

        public int?        InvoiceTypeId       { get; set; }

        public string      InvoiceNumber       { get; set; }
        public DateTime?   InvoiceDate         { get; set; }
        public DateTime?   PaymentDueDate      { get; set; }
        public string      CurrencyId          { get; set; }

        public int?        LanguageId          { get; set; }

        public bool?       IsInitialInvoice    { get; set; }
        public string      LegalFolioNumber    { get; set; }
        /// <summary>
        /// This is non-nullable, so an invoice that never sets it reads as 0, unlike the nullable
        /// totals beside it.
        /// </summary>
        public decimal     TotalExcludingTax   { get; set; }
        public decimal?    TotalIncludingTax   { get; set; }
        public decimal?    OutstandingBalance  { get; set; }
        public decimal     PaymentMethodId     { get; set; }
        public decimal?    TaxTotal            { get; set; }
        /// <summary>
        /// This defaults to 0 when unset, and it is assigned separately from the Centre object
        /// below.
        /// </summary>
        public int         CentreNumber        { get; set; }
        public CentreBaseDto Centre            { get; set; }
        public int?        ConsolidatedInvoiceId { get; set; }
        public InvoicePaymentStatusDto? PaymentStatusId { get; set; }
        /// <summary>
        /// As a non-nullable DateTime, this holds DateTime.MinValue rather than null if it is never
        /// set.
        /// </summary>
        public DateTime    CreateDate          { get; set; }
        public bool?       IsDeleted           { get; set; }
        public BasePriceDto LocalAmount        { get; set; }
        public BasePriceDto RemainingBalance   { get; set; }
        public BasePriceDto RemainingExchangeBalance { get; set; }
        public string      DisplayReference    { get; set; }
    }
}
