/*
 * Lists financial document types, numbered by position.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    /// <summary>
    /// ProofOfPayment = 0 and WithholdingTaxCertificate = 1.
    /// </summary>
    public enum FinancialDocumentTypeDto
    {
        ProofOfPayment,
        WithholdingTaxCertificate,
        /// <summary>
        /// Normal is 2 and Archived is 3.
        /// </summary>
        Normal,
        Archived
    }
}
