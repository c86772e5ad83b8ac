namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents hourly usage within a day.
/// </summary>
public sealed class HourlyUsage
{
    /// <summary>
    /// Hour of the day.
    /// </summary>
    public int Hour { get; set; }

    /// <summary>
    /// True if usage is in the centre network, false otherwise.
    /// </summary>
    public bool IsInCentreUsage { get; set; }

    /// <summary>
    /// Amount of information downloaded/received in Megabytes.
    /// </summary>
    public double IncomingUsageInMb { get; set; }

    /// <summary>
    /// Amount of information uploaded/sent in Megabytes.
    /// </summary>
    public double OutgoingUsageInMb { get; set; }

    /// <summary>
    /// Gets or sets the total amount of bandwidth usage in Megabytes.
    /// </summary>
    public double TotalUsageInMb { get; set; }
}
