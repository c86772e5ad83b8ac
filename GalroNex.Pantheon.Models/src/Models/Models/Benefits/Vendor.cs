/*
 * Describes one vendor entry with six plain get/set values. The class is not sealed, so subclasses
 * may add more. A new instance has Id 0, null strings, a null Discount and Hero false.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public class Vendor
    {
        #region Private variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double? discount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string logo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string url;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hero;

        #endregion

        #region Public Properties

        public int Id
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// Discount is a nullable double, so null marks a missing discount, distinct from a real
        /// 0.0. Readers should use HasValue or ?? rather than .Value, which throws when empty.
        /// </summary>
        public double? Discount
        {
            get => discount;
            set => discount = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public string Logo
        {
            get => logo;
            set => logo = value;
        }

        public string Url
        {
            get => url;
            set => url = value;
        }

        public bool Hero
        {
            get => hero;
            set => hero = value;
        }

        #endregion
    }
}
