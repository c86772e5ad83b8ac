/*
 * Document kinds from -1 to 3; NotSet equals Unknown (-1), so the default 0 is ProofOfPayment,
 * which is also named Invoice.
 */
namespace GalroNex.Pantheon.Models.Models.Invoices
{
    public enum FinancialDocumentType
    {
        Unknown = -1,
        ProofOfPayment = 0,
        WithholdingTaxCertificate = 1,
        Normal = 2,
        Archived = 3,
        NotSet = Unknown,
        Invoice = ProofOfPayment,
        CreditNote = WithholdingTaxCertificate
    }
}
