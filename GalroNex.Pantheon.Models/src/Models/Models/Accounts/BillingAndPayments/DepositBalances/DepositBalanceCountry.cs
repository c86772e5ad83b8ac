/*
 * Groups a country's deposit balance locations under its three-letter ISO code and name; the list
 * stays null until it is assigned.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class DepositBalanceCountry
    {
        #region Public Properties

        public string IsoCodeThreeLetter { get; set; }

        public string Name { get; set; }

        public List<DepositBalanceLocation> DepositBalanceLocations { get; set; }

        #endregion
    }
}
