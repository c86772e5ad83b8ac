/*
 * Uploads a financial document with its invoice reference through a Refit API client. The base
 * class's ExecuteAsync wraps the call, using the execution policy and exception handler passed in
 * at construction, and returns a ResponseData. The domain document type becomes the API's enum by
 * an explicit cast, which maps members by underlying numeric value, not by name.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Files;
using Refit;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Sealed and built only by constructor injection. It gets ExecuteAsync from DataManagerBase.
    /// </summary>
    public sealed class FinancialDocumentationRemoteService : DataManagerBase, IFinancialDocumentationRemoteService
    {
        /// <summary>
        /// Refit client that sends the HTTP request; this service only shapes the arguments passed
        /// to it.
        /// </summary>
        private readonly IFinancialDocumentationApi _financialDocumentationApi;

        /// <summary>
        /// The execution policy and exception handler go straight to the base class, which applies
        /// them around every ExecuteAsync call.
        /// </summary>
        public FinancialDocumentationRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IFinancialDocumentationApi financialDocumentationApi) : base(executionPolicy, exceptionHandler)
        {
            _financialDocumentationApi = financialDocumentationApi;
        }

        /// <summary>
        /// The type, invoice reference and optional instruction go as the request DTO, and the file
        /// goes as a separate multipart byte part.
        /// </summary>
        public Task<ResponseData> UploadFinancialDocumentation(FinancialDocumentType financialDocumentTypeDto, string invoiceReference, string? specialInstruction, FileData attachment) =>
            ExecuteAsync(() => _financialDocumentationApi.UploadFinancialDocumentation(
                new UploadFinancialDocumentationRequestDto
                {
                    FinancialDocumentType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.FinancialDocumentTypeDto)financialDocumentTypeDto,
                    InvoiceId = invoiceReference,
                    SpecialInstructions = specialInstruction
                },
                new ByteArrayPart(attachment.Content, attachment.FileName!, attachment.ContentType!)));
    }
}
