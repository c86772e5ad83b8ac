/*
 * Mutable transfer object for one centre transaction, carrying identifiers, dates, amounts as
 * BasePriceDto values, payment status, an account and flags about the centre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class CentreTransactionDto
{
    public string Id { get; set; }
    /// <summary>
    /// This field, the date, the payment status and the language flag are nullable, so they can be
    /// absent, while the plain bool flags default to false.
    /// </summary>
    public int? CentreNumber { get; set; }
    public BasePriceDto Price { get; set; }
    public DateTime? TransactionDate { get; set; }
    public string TransactionTypeId { get; set; }
    public string TransactionReference { get; set; }
    public BasePriceDto ExchangePrice { get; set; }
    public string LegalFolioNumber { get; set; }
    public InvoicePaymentStatusDto? PaymentStatus { get; set; }
    public bool? IsOriginalEnglish { get; set; }
    public string CentreName { get; set; }
    public bool IsOpsCentre { get; set; }
    public bool IsSoaEnabled { get; set; }
    public string CountryIsoCode { get; set; }
    public bool IsPayable { get; set; }
    public FinancialAccountDto FinancialAccount { get; set; }
    public BasePriceDto OutstandingBalance { get; set; }
    public BasePriceDto RemainingBalance { get; set; }
    public string DisplayReference { get; set; }
    /// <summary>
    /// Starts as an empty sequence instead of null, so a new instance can be enumerated without a
    /// null check, though a setter can still assign null.
    /// </summary>
    public IEnumerable<FinancialDocumentTypeDto> FinancialDocumentTypes { get; set; } = Enumerable.Empty<FinancialDocumentTypeDto>();
}
