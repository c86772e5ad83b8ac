/*
 * Declares usage-report queries for network devices. Apart from GetAvailbleTimePeriods, every
 * method takes a NetworkDeviceUsageRequest and comes as a plain and an All-prefixed pair. The
 * pairs cover daily, average daily and running-total reports, plus a CSV download returned as
 * FileData.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface INetworkDeviceUsageRemoteService
{
    /// <summary>
    /// The only member here that accepts a cancellation token, so the report calls cannot be
    /// cancelled through this contract.
    /// </summary>
    Task<ResponseData<IEnumerable<DateTime>>> GetAvailbleTimePeriods(CancellationToken cancellationToken =  default);
    Task<ResponseData<DailyUsageResponse>> GetDailyReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<DailyUsageResponse>> GetAllDailyReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<AverageDailyUsageResponse>> GetAverageDailyReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<AverageDailyUsageResponse>> GetAllAverageDailyReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<RunningTotalUsageResponse>> GetRunningTotalReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<RunningTotalUsageResponse>> GetAllRunningTotalReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<FileData>> DownloadCsvReport(NetworkDeviceUsageRequest request);
    Task<ResponseData<FileData>> DownloadAllCsvReport(NetworkDeviceUsageRequest request);
}
