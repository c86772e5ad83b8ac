using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a report item for determining the Running Total usage of a specific network device.
/// </summary>
public sealed class RunningTotalReportItem
{
    /// <summary>
    /// Gets or sets the MAC Address.
    /// </summary>
    public string MacAddress { get; set; }

    /// <summary>
    /// Gets or sets the collection data usage.
    /// </summary>
    public IEnumerable<DailyUsage> Data { get; set; }
}
