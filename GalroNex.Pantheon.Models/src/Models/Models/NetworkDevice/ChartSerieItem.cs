/*
 * Groups ChartDataItem points under one label and one System.Drawing color to form a single
 * series. Each property simply stores what it is given.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;

    public sealed class ChartSerieItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _label;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color _color;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<ChartDataItem> _items;

        public string Label
        {
            get => _label;
            set => _label = value;
        }

        /// <summary>
        /// Color is a struct, so an unset series holds Color.Empty rather than null.
        /// </summary>
        public Color Color
        {
            get => _color;
            set => _color = value;
        }

        /// <summary>
        /// Items is null until assigned, because no list is created here.
        /// </summary>
        public IList<ChartDataItem> Items
        {
            get => _items;
            set => _items = value;
        }
    }
}
