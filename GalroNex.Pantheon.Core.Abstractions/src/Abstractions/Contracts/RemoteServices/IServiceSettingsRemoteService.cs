/*
 * Declares remote calls for service settings. They list configurable services by country, read and
 * update a centre's CCA configurations, fetch greetings for a language, create a sale
 * configuration and search call logs. One SearchCallLogsRequest drives both the paged call log
 * list and the matching contacts. A separate CallLogsReportRequest produces the report, which
 * comes back as FileData.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IServiceSettingsRemoteService
    {
        Task<ResponseData<IEnumerable<ConfigurableServiceCountry>>> GetConfigurableServices(CancellationToken cancellationToken = default);
        Task<ResponseData<IEnumerable<CcaConfiguration>>> GetCcaConfigurations(int centreNumber, CancellationToken cancellationToken = default);
        Task<ResponseData<PagedList<CallLog>>> GetCallLogs(SearchCallLogsRequest searchCallLogsRequest, CancellationToken cancellationToken = default);
        Task<ResponseData<IEnumerable<CallLogsContact>>> GetCallLogContacts(SearchCallLogsRequest searchCallLogsRequest, CancellationToken cancellationToken = default);
        Task<ResponseData<FileData>> GetCallLogsReport(CallLogsReportRequest callLogsReportRequest);
        Task<ResponseData<IEnumerable<Greeting>>> GetCcaGreetings(int languageId);
        /// <summary>
        /// Answers with a ProvisionServiceResponse rather than a bare status.
        /// </summary>
        Task<ResponseData<ProvisionServiceResponse>> CreateSaleConfiguration(SaleConfigurationStatusRequest saleConfigurationStatusRequest);
        Task<ResponseData> UpdateCcaConfiguration(CcaConfiguration ccaConfiguration);
    }
}
