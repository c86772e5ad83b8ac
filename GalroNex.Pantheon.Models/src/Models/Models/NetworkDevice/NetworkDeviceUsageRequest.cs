using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents a request for the network device usage.
/// </summary>
public sealed class NetworkDeviceUsageRequest
{
    /// <summary>
    /// Determines whether roaming data must be included in the total or not.
    /// </summary>
    public bool IncludeRoamingData { get; set; }

    /// <summary>
    /// Gets or sets the type of usage.
    /// </summary>
    public UsageType Type { get; set; }

    /// <summary>
    /// Gets or sets the time period.
    /// </summary>
    public DateTime TimePeriod { get; set; }

    /// <summary>
    /// Gets or sets the collection of MAC addresses used.
    /// </summary>
    public IEnumerable<string> MacAddresses { get; set; }

    /// <summary>
    /// Gets or sets the collection of Centre Numbers.
    /// </summary>
    public IEnumerable<int> CentreNumbers { get; set; }

    /// <summary>
    /// Gets or sets the Id of the contact.
    /// </summary>
    public string ContactId { get; set; }
}
