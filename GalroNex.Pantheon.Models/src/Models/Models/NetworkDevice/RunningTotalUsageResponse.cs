using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice;

/// <summary>
/// Represents Running Total Usage.
/// </summary>
public sealed class RunningTotalUsageResponse : NetworkDeviceUsageResponse
{
    private IList<RunningTotalReportItem> items;

    /// <summary>
    /// Gets or sets a collection of data usage items.
    /// </summary>
    public IList<RunningTotalReportItem> Items
    {
        get
        {
            return this.items;
        }

        set
        {
            // Notification fires only when the list reference is replaced; adding or removing
            // items in place raises nothing.
            this.SetProperty(ref this.items, value);
        }
    }
}
