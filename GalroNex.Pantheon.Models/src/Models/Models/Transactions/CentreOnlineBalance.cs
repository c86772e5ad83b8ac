using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Models.Models.Transactions
{
    /// <summary>
    /// Centre online balances account
    /// </summary>
    public sealed class CentreOnlineBalance
    {
        /// <summary>
        /// List of errors
        /// </summary>
        public IEnumerable<string> ValidationMessages { get; set; }
        /// <summary>
        /// List of online balances account
        /// </summary>
        public IEnumerable<OnlineBalance> OnlineBalances { get; set; }
        /// <summary>
        /// Centre
        /// </summary>
        public CentreBase Centre { get; set; }


        /// <summary>
        /// Currency
        /// </summary>
        public Common.Currency CentreCurrency => OnlineBalances?.FirstOrDefault()?.PayableAmount.Currency;
        
        /// <summary>
        /// Exchange Currency ( in case membership is abroad )
        /// </summary>
        public Common.Currency LocalCentreCurrency => OnlineBalances?.FirstOrDefault()?.LocalBalance?.Currency;
    }
}
