/*
 * Holds one chart point as a pair of doubles, so both the category and the value are numbers.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class ChartDataItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _category;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _value;

        /// <summary>
        /// Category is a double, so it holds a number rather than a text label.
        /// </summary>
        public double Category
        {
            get => _category;
            set => _category = value;
        }

        public double Value
        {
            get => _value;
            set => _value = value;
        }
    }
}
