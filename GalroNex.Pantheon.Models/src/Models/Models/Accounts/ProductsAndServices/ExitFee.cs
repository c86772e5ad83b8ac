/*
 * Plain data for one exit fee, with no change notification; Value and CustomerCanWaive are
 * nullable, so either can be left unset as null.
 */
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class ExitFee
    {

        #region Public Properties

        public string Name { get; set; }

        public double? Value { get; set; }

        public bool? CustomerCanWaive { get; set; }

        public string Reference { get; set; }

        public string CurrencySymbol { get; set; }

        public string Description { get; set; }

        public BasePrice BasePrice { get; set; }

        #endregion
    }
}
