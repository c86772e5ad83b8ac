/*
 * Bundles a PartnerLogo string, a Url string and a Vendors sequence, all plain get/set and all
 * starting null.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public class VendorDiscounts
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string partnerLogo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string url;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<Vendor> vendors;
        #endregion

        #region Public Properties

        public string PartnerLogo 
        { 
            get => partnerLogo; 
            set => partnerLogo = value;
        }

        public string Url
        {
            get => url;
            set => url = value;
        }

        /// <summary>
        /// Typed as IEnumerable, so whatever sequence is assigned is returned unchanged. A deferred
        /// query reruns on each enumeration, and callers must guard against null.
        /// </summary>
        public IEnumerable<Vendor> Vendors
        {
            get => vendors;
            set => vendors = value;
        }

        #endregion
    }
}
