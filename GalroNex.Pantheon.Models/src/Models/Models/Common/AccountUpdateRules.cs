/*
 * Holds one account-level setting, the tax number update rule, as a plain read/write property
 * whose backing field is hidden from debugger variable views.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class AccountUpdateRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private TaxNumberUpdateRule _taxNumberUpdateRule;

        public TaxNumberUpdateRule TaxNumberUpdateRule
        {
            get => _taxNumberUpdateRule;
            set => _taxNumberUpdateRule = value;
        }
    }
}
