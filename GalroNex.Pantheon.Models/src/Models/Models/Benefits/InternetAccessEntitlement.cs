/*
 * Carries one flag, IsEntitleToInternet, as a plain get/set that reads false until set. The
 * DebuggerBrowsable attribute hides its backing field from debugger windows.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public sealed class InternetAccessEntitlement
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isEntitleToInternet;

        #endregion

        #region Public Properties

        public bool IsEntitleToInternet
        {
            get => isEntitleToInternet;
            set => isEntitleToInternet = value;
        }

        #endregion
    }
}
