/*
 * Describes a currency by id, name and symbol, plus whether the symbol is placed first. All four
 * are stored values, and no formatting happens here.
 */
using GalroNex.Pantheon.Models;

using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class Currency
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private string symbol;
        /// <summary>
        /// Defaults to false, so an instance that never has this set reports the symbol as not
        /// first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isCurrencySymbolFirst;

        public string Id
        {
            get => this.id;
            set => this.id = value;
        }

        public string Name
        {
            get => this.name;
            set => this.name = value;
        }

        public string Symbol
        {
            get => this.symbol;
            set => this.symbol = value;
        }

        public bool IsCurrencySymbolFirst
        {
            get => this.isCurrencySymbolFirst;
            set => this.isCurrencySymbolFirst = value;
        }
    }
}
