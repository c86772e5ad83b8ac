using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Interface representing the api request in the Network Device Usage domain
    /// </summary>
    public interface INetworkDeviceUsageApi
    {
        /// <summary>
        /// Request for available periods in the Network Device Usage domain
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <returns>Available Periods</returns>
        [Get("/networkDevicesUsage/availablePeriods")]
        Task<HttpResponseMessage> GetAvailablePeriods(CancellationToken cancellationToken = default);

        /// <summary>
        /// Request for CSV report in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for CSV report dto</param>
        /// <returns>CSV response</returns>
        [Post("/networkDevicesUsage/downloadCsvReport")]
        Task<HttpResponseMessage> DownloadCsvReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for CSV report all devices in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for all devices CSV report dto</param>
        /// <returns>Csv response</returns>
        [Post("/networkDevicesUsage/downloadCsvReportAll")]
        Task<HttpResponseMessage> DownloadAllCsvReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for daily report in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for daily report dto</param>
        /// <returns>Daily report response</returns>
        [Post("/networkDevicesUsage/daily")]
        Task<HttpResponseMessage> GetDailyReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for daily report for all devices in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for all devices daily report dto</param>
        /// <returns>response</returns>
        [Post("/networkDevicesUsage/dailyAll")]
        Task<HttpResponseMessage> GetAllDailyReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for running total report in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for running total report dto</param>
        /// <returns>Running total report response</returns>
        [Post("/networkDevicesUsage/runningTotal")]
        Task<HttpResponseMessage> GetRunningTotalReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for running total report for all devices in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for all devices running total report dto</param>
        /// <returns>response</returns>
        [Post("/networkDevicesUsage/runningTotalAll")]
        Task<HttpResponseMessage> GetAllRunningTotalReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for average daily report in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for average daily report dto</param>
        /// <returns>Average daily report response</returns>
        [Post("/networkDevicesUsage/averageDaily")]
        Task<HttpResponseMessage> GetAverageDailyReport([Body] NetworkDeviceUsageRequestDto requestDto);

        /// <summary>
        /// Request for average daily report for all devices in the Network Device Usage domain
        /// </summary>
        /// <param name="requestDto">Request for all devices average daily report dto</param>
        /// <returns>response</returns>
        [Post("/networkDevicesUsage/averageDailyAll")]
        Task<HttpResponseMessage> GetAllAverageDailyReport([Body] NetworkDeviceUsageRequestDto requestDto);
    }
}
