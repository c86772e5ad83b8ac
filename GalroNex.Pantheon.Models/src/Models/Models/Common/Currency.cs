/*
 * Describes one currency by id, name and symbol, plus a flag recording where the symbol goes
 * relative to an amount. All members are plain read/write properties.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class Currency
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _symbol;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isCurrencySymbolFirst;

        public string Id
        {
            get => _id;
            set => _id = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string Symbol
        {
            get => _symbol;
            set => _symbol = value;
        }

        /// <summary>
        /// Only a flag; this class does no formatting, so applying Symbol before or after an amount
        /// is left to whatever reads it.
        /// </summary>
        public bool IsCurrencySymbolFirst
        {
            get => _isCurrencySymbolFirst;
            set => _isCurrencySymbolFirst = value;
        }
    }
}
