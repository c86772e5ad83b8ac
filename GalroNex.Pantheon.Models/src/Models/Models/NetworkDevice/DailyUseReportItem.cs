/*
 * Holds one day of usage for a single MAC address: the date, per-hour data, a flag, and incoming,
 * outgoing and total megabyte figures. Every property stores its value directly, so no member is
 * derived from another.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public sealed class DailyUseReportItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _macAddress;
        /// <summary>
        /// Date and the separate Month and Day fields are set independently, and nothing keeps them
        /// in step. A Date in March with Month set to 4 is kept as is.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime _date;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _month;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _day;
        /// <summary>
        /// This is held as an IEnumerable, so if a deferred query is assigned, each enumeration
        /// runs that query again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<HourlyUsage> _hourlyUsageData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isInCentreUsage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _incomingUsageInMb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _outgoingUsageInMb;
        /// <summary>
        /// The total is stored, not computed. With incoming 3.5 and outgoing 1.5, it reads 5.0 only
        /// if the caller sets it to 5.0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _totalUsageInMb;

        public string MacAddress
        {
            get => _macAddress;
            set => _macAddress = value;
        }

        public System.DateTime Date
        {
            get => _date;
            set => _date = value;
        }

        public int Month
        {
            get => _month;
            set => _month = value;
        }

        public int Day
        {
            get => _day;
            set => _day = value;
        }

        public IEnumerable<HourlyUsage> HourlyUsageData
        {
            get => _hourlyUsageData;
            set => _hourlyUsageData = value;
        }

        /// <summary>
        /// False when never set.
        /// </summary>
        public bool IsInCentreUsage
        {
            get => _isInCentreUsage;
            set => _isInCentreUsage = value;
        }

        public double IncomingUsageInMb
        {
            get => _incomingUsageInMb;
            set => _incomingUsageInMb = value;
        }

        public double OutgoingUsageInMb
        {
            get => _outgoingUsageInMb;
            set => _outgoingUsageInMb = value;
        }

        public double TotalUsageInMb
        {
            get => _totalUsageInMb;
            set => _totalUsageInMb = value;
        }
    }
}
