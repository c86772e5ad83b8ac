using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Invoices;
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for uploading a financial document. All four values, including the optional special
    /// instruction and the attachment, go in one call that returns only a success-or-failure
    /// ResponseData.
    /// </summary>
    public interface IFinancialDocumentationRemoteService
    {
        /// <summary>
        /// Uploads Financial Documentation for billing and payments
        /// </summary>
        /// <param name="financialDocumentTypeDto">Financial Document Type Dto</param>
        /// <param name="invoiceReference">Invoice or reference multiple credits</param>
        /// <param name="specialInstruction">Special Instruction if any</param>
        /// <param name="attachment">File to be uploaded</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> UploadFinancialDocumentation(FinancialDocumentType financialDocumentTypeDto, string invoiceReference, string specialInstruction, FileData attachment);
    }
}
