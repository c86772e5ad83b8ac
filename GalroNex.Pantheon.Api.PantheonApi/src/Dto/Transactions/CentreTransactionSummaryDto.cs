/*
 * Carries a count together with the centre, country, transaction type and optional payment status
 * that the count belongs to.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class CentreTransactionSummaryDto
{
    public int CentreNumber { get; set; }
    public string CentreName { get; set; }
    public string CountryIsoCode { get; set; }
    public string TransactionTypeId { get; set; }
    public InvoicePaymentStatusDto? PaymentStatus { get; set; }
    public int Count { get; set; }
}
