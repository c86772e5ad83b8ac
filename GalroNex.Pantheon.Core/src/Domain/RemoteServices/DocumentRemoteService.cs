/*
 * Wraps the Pantheon documents API for the domain layer and turns its results into ResponseData
 * objects that carry domain models. Listing and filter calls go through the base class's
 * ExecuteAsync and MapResponse. The two download methods build their own ResponseData and report
 * failures to ExceptionHandler themselves. DownloadDocument reads the raw HTTP response.
 * DownloadDocumentFromUrl fetches any absolute URL with WebClient and does not use the execution
 * policy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Documents;
using GalroNex.Pantheon.Models.Models.Files;
using PantheonResultsDto = GalroNex.Pantheon.Api.PantheonApi.Dto.Common.ContinuationListDto<GalroNex.Pantheon.Api.PantheonApi.Dto.Documents.DocumentDto>;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class DocumentRemoteService : DataManagerBase, Abstractions.Contracts.RemoteServices.IDocumentRemoteService
    {
        private readonly Api.PantheonApi.Services.IDocumentsApi _documentsApi;

        public DocumentRemoteService(
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler,
            Api.PantheonApi.Services.IDocumentsApi documentsApi) : base(executionPolicy, exceptionHandler)
        {
            _documentsApi = documentsApi;
        }

        #region Implementation of IDocumentRemoteService

        public async Task<ResponseData<DocumentsResponse>> GetDocuments(DocumentsRequest request, CancellationToken cancellationToken = default)
        {
            // The continuation token is passed to the API along with the mapped request DTO, so a
            // caller pages through results by feeding each returned token back in.
            ResponseData<PantheonResultsDto> response = await ExecuteAsync<PantheonResultsDto>(() => _documentsApi.GetDocuments(request.ToDocumentsRequestDto(), request.ContinuationToken, cancellationToken));
            return MapResponse(response, new DocumentsResponse
            {
                Documents = response.Data?.Results?.Select(DocumentsMapper.ToDocument).ToList(),
                ContinuationToken = response.Data?.ContinuationToken,
            });
        }

        public async Task<ResponseData<FileData>> DownloadDocument(string documentId)
        {
            ResponseData<FileData> responseData;
            try
            {
                // The policy runs on the raw HttpResponseMessage instead of through ExecuteAsync,
                // so the content headers stay available below.
                var apiResponse = await ExecutionPolicy.GetPolicies().ExecuteAsync(() => _documentsApi.DownloadDocument(documentId));
                if (apiResponse.IsSuccessStatusCode)
                {
                    var content = apiResponse.Content;
                    var data = await content.ReadAsByteArrayAsync();

                    responseData = new ResponseData<FileData>
                    {
                        Data = new FileData
                        {
                            Content = data,
                            ContentLength = content.Headers.ContentLength,
                            ContentType = content.Headers.ContentType?.MediaType,
                            FileName = content.Headers.ContentDisposition?.FileNameStar,
                        },
                        StatusCode = (int)apiResponse.StatusCode,
                    };
                }
                else
                {
                    responseData = new ResponseData<FileData>((int)apiResponse.StatusCode, apiResponse.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                // Status code 0 marks an exception thrown before or during the request, such as a
                // network failure, and keeps the exception message.
                responseData = new ResponseData<FileData>(0, ex.Message);
            }

            if (!responseData.IsSuccessful)
            {
                // The second argument tells the handler whether the failure counts as a
                // connectivity error.
                ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.ConnectivityError);
            }

            return responseData;
        }

        public async Task<ResponseData<FileData>> DownloadDocumentFromUrl(string documentFileName, string documentUrl)
        {
            ResponseData<FileData> responseData;
            try
            {
                byte[] data = null;
                using (var client = new WebClient())
                {
                    // new Uri throws on a relative or malformed URL; the catch below turns that
                    // into a 500 response.
                    data = await client.DownloadDataTaskAsync(new Uri(documentUrl));
                }

                responseData = new ResponseData<FileData>
                {
                    StatusCode = 200,
                    Data = new FileData
                    {
                        Content = data,
                        ContentType = Path.GetExtension(documentFileName).Replace(".", string.Empty),
                        FileName = documentFileName
                    }
                };
            }
            catch (Exception ex)
            {
                // Every failure here, whether network, URI or file-name, is reported as 500 with
                // the exception message.
                responseData = new ResponseData<FileData>(500, ex.Message);
            }

            if (!responseData.IsSuccessful)
            {
                ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.ConnectivityError);
            }

            return responseData;
        }

        public async Task<ResponseData<IEnumerable<DocumentCentreFilter>>> GetDocumentFilters(CancellationToken cancellationToken = default)
        {
            ResponseData<Api.PantheonApi.Dto.Documents.DocumentFiltersDto> response =
                await base.ExecuteAsync<Api.PantheonApi.Dto.Documents.DocumentFiltersDto>(() => _documentsApi.GetDocumentFilters(cancellationToken));

            // DocumentCentreFilters is null-propagated, so the data is null when the response
            // carries no filters.
            return MapResponse(response, response.Data?.DocumentCentreFilters?.ToDocumentCentreFilters());
        }

        #endregion
    }
}
