/*
 * Holds one row of incoming and outgoing figures for an integer hour. Every property is a plain
 * get and set with no checks.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class AverageDailyUseReportItem
    {
        /// <summary>
        /// Hides the backing fields from debugger views so that only the properties show.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _hour;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _incoming;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _outgoing;

        /// <summary>
        /// No range is enforced, so any int is kept as given.
        /// </summary>
        public int Hour
        {
            get => _hour;
            set => _hour = value;
        }

        public double Incoming
        {
            get => _incoming;
            set => _incoming = value;
        }

        public double Outgoing
        {
            get => _outgoing;
            set => _outgoing = value;
        }
    }
}
