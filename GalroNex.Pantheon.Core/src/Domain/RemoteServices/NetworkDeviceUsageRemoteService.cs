/*
 * Wraps the network device usage API for the domain layer. Each report method passes the API call
 * and a mapper to the inherited ExecuteAsync and returns its ResponseData; the calls that take a
 * request first convert it to a DTO. The two CSV downloads share DownloadData instead. It runs the
 * API call through the execution policies itself and reads the raw HTTP response into FileData.
 * Failed statuses and exceptions become an unsuccessful ResponseData, which is also reported to
 * the exception handler.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class NetworkDeviceUsageRemoteService : DataManagerBase, INetworkDeviceUsageRemoteService
    {
        /// <summary>
        /// The API client behind every method; this class keeps no other state of its own.
        /// </summary>
        private readonly INetworkDeviceUsageApi networkDeviceUsageApi;

        public NetworkDeviceUsageRemoteService(IExecutionPolicy executionPolicy,
                                               IExceptionHandler exceptionHandler,
                                               INetworkDeviceUsageApi networkDeviceUsageApi) : base(executionPolicy,
                                                                                                    exceptionHandler)
        {
            this.networkDeviceUsageApi = networkDeviceUsageApi;
        }

        /// <summary>
        /// Only this call forwards a cancellation token to the API; the request-based methods pass
        /// none.
        /// </summary>
        public Task<ResponseData<IEnumerable<DateTime>>> GetAvailbleTimePeriods(CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(() => networkDeviceUsageApi.GetAvailablePeriods(cancellationToken),
                                MapperFunctions.ToTimePeriods);
        }

        public Task<ResponseData<AverageDailyUsageResponse>> GetAverageDailyReport(NetworkDeviceUsageRequest request)
        {
            // The DTO conversion sits inside the lambda, so it runs each time ExecuteAsync invokes
            // the delegate rather than once before the call.
            return ExecuteAsync(() => networkDeviceUsageApi.GetAverageDailyReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToAverageDailyUsageResponse);
        }

        public Task<ResponseData<AverageDailyUsageResponse>> GetAllAverageDailyReport(NetworkDeviceUsageRequest request)
        {
            // The "All" variants call a separate endpoint but reuse the same mapper and response
            // type as their single counterparts, so a mapper change affects both.
            return ExecuteAsync(() => networkDeviceUsageApi.GetAllAverageDailyReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToAverageDailyUsageResponse);
        }

        public Task<ResponseData<DailyUsageResponse>> GetDailyReport(NetworkDeviceUsageRequest request)
        {
            return ExecuteAsync(() => networkDeviceUsageApi.GetDailyReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToDailyUsageResponse);
        }
        
        public Task<ResponseData<DailyUsageResponse>> GetAllDailyReport(NetworkDeviceUsageRequest request)
        {
            return ExecuteAsync(() => networkDeviceUsageApi.GetAllDailyReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToDailyUsageResponse);
        }

        public Task<ResponseData<RunningTotalUsageResponse>> GetRunningTotalReport(NetworkDeviceUsageRequest request)
        {
            return ExecuteAsync(() => networkDeviceUsageApi.GetRunningTotalReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToRunningTotalUsageResponse);
        }
        
        public Task<ResponseData<RunningTotalUsageResponse>> GetAllRunningTotalReport(NetworkDeviceUsageRequest request)
        {
            return ExecuteAsync(() => networkDeviceUsageApi.GetAllRunningTotalReport(request.ToNetworkDeviceUsageRequestDto()),
                                MapperFunctions.ToRunningTotalUsageResponse);
        }

        public Task<ResponseData<FileData>> DownloadCsvReport(NetworkDeviceUsageRequest request)
        {
            // The isAllReport flag only selects which API download endpoint DownloadData calls;
            // the handling of the response is identical.
            return DownloadData(request, isAllReport:false);
        }

        public Task<ResponseData<FileData>> DownloadAllCsvReport(NetworkDeviceUsageRequest request)
        {
            return DownloadData(request, isAllReport: true);
        }

        private async Task<ResponseData<FileData>> DownloadData(NetworkDeviceUsageRequest request, bool isAllReport)
        {
            ResponseData<FileData> result;

            try
            {
                // Only the API call itself runs under the policies; reading the body happens
                // afterwards, outside them, though still inside the try.
                var responseMessage = await ExecutionPolicy.GetPolicies().ExecuteAsync(() =>
                                                                                       {
                                                                                           var networkDeviceUsageRequest = request.ToNetworkDeviceUsageRequestDto();

                                                                                           return isAllReport ? networkDeviceUsageApi.DownloadAllCsvReport(networkDeviceUsageRequest)
                                                                                                              : networkDeviceUsageApi.DownloadCsvReport(networkDeviceUsageRequest);
                                                                                       });
                
                // A non-success status is not thrown here. It becomes a result carrying the
                // numeric status and the reason phrase.
                if (responseMessage.IsSuccessStatusCode)
                {
                    var content = responseMessage.Content;
                    var file    = await content.ReadAsByteArrayAsync();

                    // ContentLength is null when the response has no Content-Length header.
                    // FileName comes only from the filename* parameter of Content-Disposition, so
                    // a response with just a plain filename yields null.
                    result = new ResponseData<FileData>
                             {
                                 Data = new FileData
                                        {
                                            Content       = file,
                                            ContentLength = content.Headers.ContentLength,
                                            ContentType   = content.Headers.ContentType?.MediaType,
                                            FileName      = content.Headers.ContentDisposition?.FileNameStar
                                        },
                                 StatusCode = (int)responseMessage.StatusCode
                             };
                }
                else
                {
                    result = new ResponseData<FileData>((int)responseMessage.StatusCode,
                                                        responseMessage.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading the body, is turned into a
                // result with status code 0 and the exception message.
                result = new ResponseData<FileData>(0, ex.Message);
            }

            if (!result.IsSuccessful)
            {
                // The second argument tells the handler whether the result's Status is Canceled.
                // If no handler was supplied, the null-conditional skips reporting and the failed
                // result is still returned.
                ExceptionHandler?.HandleError(result.Message,
                                              result.Status == ResponseStatus.Canceled);
            }

            return result;
        }
    }
}
