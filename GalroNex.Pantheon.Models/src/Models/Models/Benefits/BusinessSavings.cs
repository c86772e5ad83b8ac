/*
 * Groups two VendorDiscounts values, Discounts and TechSavingsProgram, in one mutable object. Each
 * is a plain get/set that stays null until assigned, and the two may share one instance, since
 * nothing copies or checks them.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public class BusinessSavings
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VendorDiscounts discounts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VendorDiscounts techSavingsProgram;

        #endregion

        #region Public Properties

        public VendorDiscounts Discounts
        { 
            get => discounts;
            set => discounts = value;
        }

        public VendorDiscounts TechSavingsProgram
        {
            get => techSavingsProgram;
            set => techSavingsProgram = value;
        }

        #endregion
    }
}
