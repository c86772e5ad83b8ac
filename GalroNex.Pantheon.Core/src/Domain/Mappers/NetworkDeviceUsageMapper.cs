/*
 * Converts network-device usage DTOs into model responses, and turns date strings into DateTime
 * values. Each response mapper copies the downloaded, uploaded and total figures and projects the
 * item list into a new List. Nested hourly and daily collections are left as deferred projections
 * over the DTO's sequences. A null item collection stays null rather than becoming empty.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class NetworkDeviceUsageMapper
    {
        /// <summary>
        /// Strings that fail DateTime.TryParse under the current culture are skipped silently, so
        /// the result can be shorter than the input and indexes need not line up; for example,
        /// ["2021-03-01", "abc"] yields one date.
        /// </summary>
        public static IEnumerable<DateTime> ToTimePeriods(this IEnumerable<string> dataList)
        {
            var timePeriods = new List<DateTime>();
            foreach (var time in dataList)
            {
                if (DateTime.TryParse(time, out DateTime timePeriod))
                    timePeriods.Add(timePeriod);
            }
            return timePeriods;
        }
        /// <summary>
        /// The dto's fields are read directly, so dto must be non-null. HourlyUsageData is never
        /// materialized, so the Select reruns, making new HourlyUsage objects, on every
        /// enumeration.
        /// </summary>
        public static DailyUsageResponse ToDailyUsageResponse(this DailyUsageResponseDto dto)
        {
            return new DailyUsageResponse
            {
                Downloaded = dto.Downloaded,
                Total = dto.Total,
                Uploaded = dto.Uploaded,
                Items = dto.Items?
                            .Select(a => new DailyUseReportItem
                            {
                                Date = a.Date,
                                Day = a.Day,
                                IncomingUsageInMb = a.IncomingUsageInMb,
                                IsInCentreUsage = a.IsInCentreUsage,
                                OutgoingUsageInMb = a.OutgoingUsageInMb,
                                TotalUsageInMb = a.TotalUsageInMb,
                                MacAddress = a.MacAddress,
                                Month = a.Month,
                                HourlyUsageData = a.HourlyUsageData?.Select(a => new HourlyUsage
                                {
                                    Hour = a.Hour,
                                    IncomingUsageInMb = a.IncomingUsageInMb,
                                    IsInCentreUsage = a.IsInCentreUsage,
                                    OutgoingUsageInMb = a.OutgoingUsageInMb,
                                    TotalUsageInMb = a.TotalUsageInMb
                                })
                            }).ToList()
            };
        }
        /// <summary>
        /// Each item is a flat hour/incoming/outgoing row, so the whole list is built at once.
        /// </summary>
        public static AverageDailyUsageResponse ToAverageDailyUsageResponse(this AverageDailyUsageResponseDto dto)
        {
            return new AverageDailyUsageResponse
            {
                Downloaded = dto.Downloaded,
                Total = dto.Total,
                Uploaded = dto.Uploaded,
                Items = dto.Items?
                            .Select(a => new AverageDailyUseReportItem
                            {
                                Hour = a.Hour,
                                Incoming = a.Incoming,
                                Outgoing = a.Outgoing
                            }).ToList()
            };
        }
        /// <summary>
        /// Only the outer Items list is built immediately; each item's Data stays a lazy projection
        /// of the DTO's daily values, and null Data stays null.
        /// </summary>
        public static RunningTotalUsageResponse ToRunningTotalUsageResponse(this RunningTotalUsageResponseDto dto)
        {
            return new RunningTotalUsageResponse
            {
                Downloaded = dto.Downloaded,
                Total = dto.Total,
                Uploaded = dto.Uploaded,
                Items = dto.Items?
                            .Select(a => new RunningTotalReportItem
                            {
                                MacAddress = a.MacAddress,
                                Data = a.Data?.Select(a => new DailyUsage
                                {
                                    Day = a.Day,
                                    Value = a.Value
                                })
                            }).ToList()
            };
        }
    }
}
