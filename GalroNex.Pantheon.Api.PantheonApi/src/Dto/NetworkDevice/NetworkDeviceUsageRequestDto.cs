/*
 * Describes a usage query over network devices by centres, MAC addresses, contact, month, year and
 * type, and says whether roaming data counts.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class NetworkDeviceUsageRequestDto
    {
        public List<int> Centres { get; set; }
        /// <summary>
        /// Newtonsoft.Json reads and writes this as includingRoamingData, not as the property name.
        /// </summary>
        [JsonProperty("includingRoamingData")] public bool IncludeRoamingData { get; set; }
        public List<string> MacAddresses { get; set; }
        public int Month { get; set; }
        public int Type { get; set; }
        public int Year { get; set; }
        public string ContactId { get; set; }
    }
}
