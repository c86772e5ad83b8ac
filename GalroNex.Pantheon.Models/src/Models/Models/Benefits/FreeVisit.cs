using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    /// <summary>
    /// A free visit benefit, with total and remaining counts and a flag for unlimited use.
    /// </summary>
    public sealed class FreeVisit
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int totalAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int remainingAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool unlimited;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int productTypeId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? maxNumberOfPeople;

        #endregion

        #region Public Properties

        public int TotalAmount
        {
            get => totalAmount;
            set => totalAmount = value;
        }

        public int RemainingAmount
        {
            get => remainingAmount;
            set => remainingAmount = value;
        }

        /// <summary>
        /// When true, the counts may not describe a real limit, so check this flag before reading
        /// them.
        /// </summary>
        public bool Unlimited
        {
            get => unlimited;
            set => unlimited = value;
        }

        public int ProductTypeId
        {
            get => productTypeId;
            set => productTypeId = value;
        }

        /// <summary>
        /// Null means the data gives no people limit, which is distinct from zero.
        /// </summary>
        public int? MaxNumberOfPeople
        {
            get => maxNumberOfPeople;
            set => maxNumberOfPeople = value;
        }

        /// <summary>
        /// A limited allowance with one visit left.
        /// </summary>
        public bool IsLastVisit => !Unlimited && RemainingAmount == 1;

        /// <summary>
        /// Until the allowance resets: allowances are counted per month (as FreeVisitsPerMonth of a
        /// virtual office), so at the start of the next month; long.MaxValue when unlimited.
        /// </summary>
        public long AvailableForMilliseconds => Unlimited
            ? long.MaxValue
            : (long)(new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1).AddMonths(1) - System.DateTime.Now).TotalMilliseconds;
        #endregion
    }
}
