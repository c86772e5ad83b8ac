/*
 * Wraps a service-settings API client so that each call runs through the base class's
 * ExecuteAsync, which returns a ResponseData, and converts request models to DTOs on the way out
 * and DTOs to models on the way back. The call-log methods fetch the DTO response first, then copy
 * its data, message and status code into a model response themselves. The report download instead
 * runs the execution policy directly, builds a FileData from the raw HTTP body and headers, and
 * reports failures to the exception handler on its own. The injected API client is the only state,
 * set once in the constructor.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class ServiceSettingsRemoteService : DataManagerBase, IServiceSettingsRemoteService
    {
        /// <summary>
        /// Sole client that every method below calls; it is assigned only in the constructor.
        /// </summary>
        private readonly IServiceSettingsApi _agreementsApi;
        public ServiceSettingsRemoteService(IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IServiceSettingsApi agreementsApi) : base(executionPolicy, exceptionHandler)
        {
            _agreementsApi = agreementsApi;
        }

        /// <summary>
        /// The first type argument is the DTO type the API returns, and the second is the model
        /// type that the mapper produces from it.
        /// </summary>
        public Task<ResponseData<IEnumerable<ConfigurableServiceCountry>>> GetConfigurableServices(CancellationToken cancellationToken = default) =>
            ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.ServiceSettings.ConfigurableServiceCountryDto>, IEnumerable<ConfigurableServiceCountry>>(() => _agreementsApi.GetConfigurableServices(cancellationToken), MapperFunctions.ToConfigurableServiceCountryList);

        public Task<ResponseData<IEnumerable<CcaConfiguration>>> GetCcaConfigurations(int centreNumber, CancellationToken cancellationToken = default) =>
            ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.ServiceSettings.CcaConfigurationDto>, IEnumerable<CcaConfiguration>>(()=>_agreementsApi.GetCcaConfigurations(centreNumber, cancellationToken), MapperFunctions.ToCcaConfigurationList);
    
        public async Task<ResponseData<PagedList<CallLog>>> GetCallLogs(SearchCallLogsRequest searchCallLogsRequest, CancellationToken cancellationToken = default)
        {
            
            // The single-type-argument ExecuteAsync returns the DTO response unmapped, so the
            // mapping happens in the initializer below.
            var callLogs = await ExecuteAsync<Api.PantheonApi.Dto.Common.PagedListDto<Api.PantheonApi.Dto.Accounts.CallLog.CallLogDto>>(()=> _agreementsApi.GetCallLogs(ServiceSettingsMapper.ToSearchCallLogsRequestDto(searchCallLogsRequest),CancellationToken.None));

            // Data is mapped only when present, so a failed call yields null Data while its
            // Message and StatusCode are still carried over.
            ResponseData<PagedList<CallLog>> r= new ResponseData<PagedList<CallLog>>()
            {
                Data = callLogs.Data?.ToCallLogPagedList(),
                Message=callLogs.Message,
                StatusCode=callLogs.StatusCode

            };
            

            return new ResponseData<PagedList<CallLog>>(r);
        }


        public async Task<ResponseData<IEnumerable<CallLogsContact>>> GetCallLogContacts(SearchCallLogsRequest searchCallLogsRequest, CancellationToken cancellationToken = default)
        {

            // Same shape as GetCallLogs, except that the caller's cancellation token is passed to
            // the API.
            var callLogs = await ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.Accounts.CallLog.CallLogsContactDto>>(() => _agreementsApi.GetCallLogContacts(ServiceSettingsMapper.ToSearchCallLogsRequestDto(searchCallLogsRequest), cancellationToken));

            ResponseData<IEnumerable<CallLogsContact>> r = new ResponseData<IEnumerable<CallLogsContact>>()
            {
                Data = callLogs.Data?.ToCallLogsContactsList(),
                Message = callLogs.Message,
                StatusCode = callLogs.StatusCode

            };


            return new ResponseData<IEnumerable<CallLogsContact>>(r);
        }
        public async Task<ResponseData<FileData>> GetCallLogsReport(CallLogsReportRequest callLogsReportRequest)
        {
            ResponseData<FileData> responseData;
            HttpResponseMessage response;
            try
            {
                // The policy is invoked directly so that the raw HttpResponseMessage is kept and
                // its body and content headers can be read.
                response = await ExecutionPolicy.GetPolicies().ExecuteAsync(() =>  _agreementsApi.GetCallLogsReport(CallLogMappers.ToCallLogsReportRequestDto(callLogsReportRequest)));
                // Only a 2xx status reads the body; any other status takes the else branch.
                if (response.IsSuccessStatusCode)
                {
                    var content = response.Content;
                    var data = await content.ReadAsByteArrayAsync();

                    responseData = new ResponseData<FileData>
                    {
                        Data = new FileData
                        {
                            Content = data,
                            ContentLength = content.Headers.ContentLength,
                            ContentType = content.Headers.ContentType?.MediaType,
                            FileName = content.Headers.ContentDisposition?.FileNameStar
                        },

                        StatusCode = (int)response.StatusCode
                        
                    };
                }
                else
                {
                    // For example, a 404 response gives status code 404, the reason phrase as the
                    // message, and no data.
                    responseData = new ResponseData<FileData>((int)response.StatusCode, response.ReasonPhrase);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, whether from the policy, the request or the body read, becomes
                // status code 0 with the exception's message.
                responseData = new ResponseData<FileData>(0, ex.Message);
            }

            // The error is reported here rather than through ExecuteAsync; if ExceptionHandler is
            // null, nothing is reported but the response is still returned.
            if (!responseData.IsSuccessful)
            {
                ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.ConnectivityFailure);
            }
            
            return responseData;
        }

        public Task<ResponseData<IEnumerable<Greeting>>> GetCcaGreetings(int languageId) =>
            ExecuteAsync<IEnumerable<Api.PantheonApi.Dto.ServiceSettings.GreetingDto>, IEnumerable<Greeting>>(()=> _agreementsApi.GetCcaGreetings(languageId),MapperFunctions.ToGreetingList);


        /// <summary>
        /// The type arguments are inferred from the lambda's return type and from the mapper.
        /// </summary>
        public Task<ResponseData<ProvisionServiceResponse>> CreateSaleConfiguration(SaleConfigurationStatusRequest saleConfigurationStatusRequest) =>
             ExecuteAsync(() => _agreementsApi.CreateSaleConfiguration(ServiceSettingsMapper.ToSaleConfigurationStatusRequestDto(saleConfigurationStatusRequest)), MapperFunctions.ToProvisionServiceResponse);

        /// <summary>
        /// No mapper is passed, so only the outcome is returned and no data.
        /// </summary>
        public Task<ResponseData> UpdateCcaConfiguration(CcaConfiguration ccaConfiguration) =>
            ExecuteAsync(() => _agreementsApi.UpdateCcaConfiguration(ServiceSettingsMapper.ToCcaConfigurationDto(ccaConfiguration)));
    }

   
}
