/*
 * Adds a list of hourly average rows to the members inherited from NetworkDeviceUsageResponse.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Collections.Generic;

    public sealed class AverageDailyUsageResponse : NetworkDeviceUsageResponse
    {
        private IList<AverageDailyUseReportItem> _items;

        public IList<AverageDailyUseReportItem> Items
        {
            get => _items;
            // The field is assigned through the inherited SetProperty, not directly.
            set => SetProperty(ref _items, value);
        }
    }
}
