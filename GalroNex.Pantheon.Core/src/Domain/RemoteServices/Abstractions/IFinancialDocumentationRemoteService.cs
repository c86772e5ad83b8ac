using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Invoices;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for financial documentation remote service
    /// </summary>
    public interface IFinancialDocumentationRemoteService
    {
        /// <summary>
        /// Asynchronously uploads new financial documentation
        /// </summary>
        /// <param name="financialDocumentTypeDto">Type of the financial document</param>
        /// <param name="invoiceReference">Invoice reference</param>
        /// <param name="specialInstruction">Special instruction</param>
        /// <param name="attachment">Attachment</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData"/></returns>
        Task<ResponseData> UploadFinancialDocumentation(FinancialDocumentType financialDocumentTypeDto, string invoiceReference, string specialInstruction, FileData attachment);
    }
}
