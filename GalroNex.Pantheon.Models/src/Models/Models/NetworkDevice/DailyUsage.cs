/*
 * Pairs an integer day with a double value as a minimal per-day data point.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class DailyUsage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _day;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _value;

        /// <summary>
        /// Day is stored as given, and nothing limits it to a calendar range.
        /// </summary>
        public int Day
        {
            get => _day;
            set => _day = value;
        }

        public double Value
        {
            get => _value;
            set => _value = value;
        }
    }
}
