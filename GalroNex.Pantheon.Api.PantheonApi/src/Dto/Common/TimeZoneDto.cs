/*
 * Describes one time zone record: its name, locations, standard and daylight names, an optional
 * bias and the next switch instant in UTC.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class TimeZoneDto
    {
        public string SystemCaller { get; set; } = default!;

        /// <summary>
        /// TimeStamp is a plain string, unlike the nullable DateTime fields below, so no date
        /// conversion applies to it here.
        /// </summary>
        public string TimeStamp { get; set; } = default!;

        public string Id { get; set; } = default!;

        public int? TimeZoneBias { get; set; }

        public string TimeZoneName { get; set; } = default!;

        public string TimeZoneLocations { get; set; } = default!;

        public string TimeZoneStdName { get; set; } = default!;

        public string TimeZoneDltName { get; set; } = default!;

        public DateTime? TimeZoneNextSwitchDateUTC { get; set; }

        public DateTime? CreateDate { get; set; }
    }
}
