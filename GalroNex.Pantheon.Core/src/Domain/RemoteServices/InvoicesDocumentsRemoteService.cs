/*
 * Downloads invoice documents from the remote API and wraps each file, or each failure, in a
 * ResponseData<FileData>. Both public methods follow the same path: take the policy from the base
 * class, run the API call through it, and turn the HTTP response into file data with GetFile.
 * Thrown exceptions become a failed result with status 0. Every failed result is also reported to
 * ExceptionHandler before it is returned.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Models.Models.Files;
using Polly;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices {
    public sealed class InvoicesDocumentsRemoteService : DataManagerBase, IInvoicesDocumentsRemoteService {
        private readonly IInvoicesDocumentsApi _api;

        public InvoicesDocumentsRemoteService( IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IInvoicesDocumentsApi invoicesDocumentsApi) : base(executionPolicy, exceptionHandler) {
            _api = invoicesDocumentsApi;
        }

        /// <summary>
        /// The invoice id, language flag and transaction reference are passed unchanged to the API
        /// call.
        /// </summary>
        public async Task<ResponseData<FileData>> DownloadInvoiceOrCreditDetailsDocument(string invoiceId, bool IsEnglish, string transactionReference) {
            ResponseData<FileData> result = null;
            try {
                // The cast works only if the base policy is an AsyncPolicy<HttpResponseMessage>;
                // otherwise the InvalidCastException is caught below like any other failure.
                var policy = (AsyncPolicy<HttpResponseMessage>)ExecutionPolicy.GetPolicies();
                // The API call is wrapped in a lambda so the policy can invoke it, and invoke it
                // again if the policy repeats the call.
                var response = await policy.ExecuteAsync(() => _api.DownloadInvoiceOrCreditDetailsDocument(invoiceId, IsEnglish, transactionReference)).ConfigureAwait(false);
                result = await GetFile(response).ConfigureAwait(false);
            } catch (Exception ex) {
                // Status 0 marks a failure with no HTTP response, such as a network error or a bad
                // cast, and the exception text becomes the message.
                result = new ResponseData<FileData>(0, ex.Message);
            }

            if (!result.IsSuccessful) {
                // The second argument tells the handler whether the failure carried the
                // Unauthorized status; if ExceptionHandler is null, nothing is reported.
                ExceptionHandler?.HandleError(result.Message, result.Status == ResponseStatus.Unauthorized);
            }

            return result;
        }

        public async Task<ResponseData<FileData>> DownloadInvoiceTaxDetailsDocument(string invoiceId, int formatType) {
            ResponseData<FileData> result = null;
            try {
                var policy = (AsyncPolicy<HttpResponseMessage>)ExecutionPolicy.GetPolicies();
                // formatType is passed as given; this method does not check its value.
                var response = await policy.ExecuteAsync(() => _api.DownloadInvoiceTaxDetailsDocument(invoiceId, formatType)).ConfigureAwait(false);
                result = await GetFile(response).ConfigureAwait(false);
            } catch (Exception ex) {
                result = new ResponseData<FileData>(0, ex.Message);
            }

            if (!result.IsSuccessful) {
                ExceptionHandler?.HandleError(result.Message, result.Status == ResponseStatus.Unauthorized);
            }

            return result;
        }

        /// <summary>
        /// A non-success response returns only the status code and reason phrase, with no Data.
        /// </summary>
        private static async Task<ResponseData<FileData>> GetFile(HttpResponseMessage response) {
            if (!response.IsSuccessStatusCode) {
                return new ResponseData<FileData>((int)response.StatusCode, response.ReasonPhrase);
            }

            using (var content = response.Content) {
                var bytes = await content.ReadAsByteArrayAsync().ConfigureAwait(false);
                // FileName comes only from the filename* parameter of Content-Disposition, so a
                // header that has only a plain filename gives null. ContentLength can also be null
                // if the header is absent.
                return new ResponseData<FileData> {
                    Data = new FileData {
                        Content = bytes,
                        ContentLength = content.Headers.ContentLength,
                        ContentType = content.Headers.ContentType?.MediaType,
                        FileName = content.Headers.ContentDisposition?.FileNameStar
                    },
                    StatusCode = (int)response.StatusCode
                };
            }
        }
    }
}
