using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.FiscalStatus
{
    /// <summary>
    /// Represents configuration of fiscal status types
    /// </summary>
    public sealed class FiscalStatusTypesConfiguration
    {
        /// <summary>
        /// Gets or sets the IDs of the collection of fiscal status types relevant inside the account's country
        /// </summary>
        public IEnumerable<int> FiscalCodesInsideCountry { get; set; }

        /// <summary>
        /// Gets or sets the IDs of the collection of fiscal status types relevant outside the account's country
        /// </summary>
        public IEnumerable<int> FiscalCodesOutsideCountry { get; set; }
    }
}
