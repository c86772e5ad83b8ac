/*
 * Declares the remote calls behind network device usage reports: the available time periods as
 * DateTime values, then daily, average daily and running total reports and a CSV download, each
 * built from a NetworkDeviceUsageRequest. Every report call comes in a pair, one plain and one
 * prefixed All, and each pair shares the same request and response types.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface INetworkDeviceUsageRemoteService
    {
        /// <summary>
        /// Only this call takes a cancellation token, so callers cannot cancel the report and
        /// download calls through this interface.
        /// </summary>
        Task<ResponseData<IEnumerable<DateTime>>> GetAvailbleTimePeriods(CancellationToken cancellationToken = default);

        Task<ResponseData<DailyUsageResponse>> GetDailyReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<DailyUsageResponse>> GetAllDailyReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<AverageDailyUsageResponse>> GetAverageDailyReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<AverageDailyUsageResponse>> GetAllAverageDailyReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<RunningTotalUsageResponse>> GetRunningTotalReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<RunningTotalUsageResponse>> GetAllRunningTotalReport(NetworkDeviceUsageRequest request);

        /// <summary>
        /// Returns the CSV as FileData rather than as a report model.
        /// </summary>
        Task<ResponseData<FileData>> DownloadCsvReport(NetworkDeviceUsageRequest request);

        Task<ResponseData<FileData>> DownloadAllCsvReport(NetworkDeviceUsageRequest request);
    }
}
