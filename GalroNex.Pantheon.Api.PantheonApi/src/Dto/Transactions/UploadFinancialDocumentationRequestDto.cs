/*
 * Metadata for uploading a financial document: its type, special instructions and an invoice id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;

public sealed class UploadFinancialDocumentationRequestDto
{
    public FinancialDocumentTypeDto FinancialDocumentType { get; set; }

    public string SpecialInstructions { get; set; }

    public string InvoiceId { get; set; }
}
