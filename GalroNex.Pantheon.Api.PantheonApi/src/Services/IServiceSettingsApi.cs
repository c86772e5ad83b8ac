/*
 * Declares Refit calls for service settings: configurable services, CCA configurations and
 * greetings, call log searches, call log contacts and reports, provisioning a sale configuration
 * and updating a CCA configuration.
 */
using System.Net.Http;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using Refit;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IServiceSettingsApi
    {
        [Get("/ServiceSettings/configurableServices")]
        Task<HttpResponseMessage> GetConfigurableServices(CancellationToken cancellationToken = default);
        
        [Get("/ServiceSettings/ccaConfigurations")]
        Task<HttpResponseMessage> GetCcaConfigurations([Query] int centreNumber, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The same search DTO drives both the call log list and call log contacts. Its properties
        /// become query keys, so changing the DTO changes both requests.
        /// </summary>
        [Get("/ServiceSettings/calllogs")]
        Task<HttpResponseMessage> GetCallLogs([Query] SearchCallLogsRequestDto searchCallLogsRequestDto,
            CancellationToken cancellationToken = default);
        
        [Get("/ServiceSettings/callLogs-contacts")]
        Task<HttpResponseMessage> GetCallLogContacts([Query] SearchCallLogsRequestDto searchCallLogsRequestDto,
            CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The report uses its own DTO, flattened into the query, and takes no cancellation token.
        /// </summary>
        [Get("/ServiceSettings/callLogs-report")]
        Task<HttpResponseMessage> GetCallLogsReport([Query] CallLogsReportRequestDto searchCallLogsRequestDto);

        [Get("/ServiceSettings/ccaGreetings")]
        Task<HttpResponseMessage> GetCcaGreetings([Query] int languageId); 
        
        /// <summary>
        /// The provisioning request and the CCA update each send their DTO as the body.
        /// </summary>
        [Post("/ServiceSettings/provisionServiceConfiguration")]
        Task<HttpResponseMessage> CreateSaleConfiguration([Body] SaleConfigurationStatusRequestDto request);
        
        [Put("/ServiceSettings/ccaConfiguration")]
        Task<HttpResponseMessage> UpdateCcaConfiguration([Body] CcaConfigurationDto ccaConfiguration);
    }
}
