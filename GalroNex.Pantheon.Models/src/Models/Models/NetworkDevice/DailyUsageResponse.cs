/*
 * Adds a list of per-day report rows to the inherited usage-response members.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Collections.Generic;

    public sealed class DailyUsageResponse : NetworkDeviceUsageResponse
    {
        private IList<DailyUseReportItem> _items;

        public IList<DailyUseReportItem> Items
        {
            get => _items;
            // The field is assigned through the inherited SetProperty rather than directly.
            set => SetProperty(ref _items, value);
        }
    }
}
