/*
 * Describes one location's deposit balance and works out which deposit return action the user may
 * take, based on the two retainer flags and the last return request. DepositAction is recomputed
 * on every read, and CanExecuteAnyAction, CanAmend and IsPartial each read it. They therefore
 * change as soon as any input property is set, yet none of them raise change notifications.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances
{
    public sealed class DepositBalanceLocation
    {
        #region Public Properties

        public string Name { get; set; }

        public int Number { get; set; }

        public decimal DepositBalance { get; set; }

        public DateTime DepositBalanceDate { get; set; }

        public string CurrencyCode { get; set; }

        public string CurrencySymbol { get; set; }

        public bool HasRetainer { get; set; }

        public bool HasPartialRetainer { get; set; }

        public string CountryIsoCode { get; set; }

        public string DepositBalanceValue { get; set; }

        public LastReturnOfRetainerRequest LastReturnOfRetainerRequest { get; set; }

        public bool CanExecuteAnyAction => DepositAction != DepositBalanceAction.NoActionAvailable;

        /// <summary>
        /// True only for the two amend actions, which are reached only when the last return request
        /// has a CreateDate.
        /// </summary>
        public bool CanAmend => DepositAction == DepositBalanceAction.AmendBankDetailsForFullDepositReturn || DepositAction == DepositBalanceAction.AmendBankDetailsForPartialDepositReturn;

        /// <summary>
        /// Covers both requesting and amending a partial return; RequestDepositReturn never counts
        /// as partial, even when HasPartialRetainer is also set.
        /// </summary>
        public bool IsPartial => DepositAction == DepositBalanceAction.RequestPartialDepositReturn || DepositAction == DepositBalanceAction.AmendBankDetailsForPartialDepositReturn;

        /// <summary>
        /// NoActionAvailable only when there is no full or partial retainer and no earlier dated return
        /// request; any one of the three leads to a real action.
        /// </summary>
        public DepositBalanceAction DepositAction
        {
            get 
            {
                if (!HasPartialRetainer && !HasRetainer && (LastReturnOfRetainerRequest == null || !LastReturnOfRetainerRequest.CreateDate.HasValue))
                    return DepositBalanceAction.NoActionAvailable;
                else
                    return DetermineDepositBalanceAction();
            }
        }
        #endregion

        #region Private Methods 

        private DepositBalanceAction DetermineDepositBalanceAction()
        {
            // The null check is repeated because DepositAction also lands here with no dated
            // request whenever a retainer flag is set. For example, HasRetainer false,
            // HasPartialRetainer true and no request give RequestPartialDepositReturn.
            if (LastReturnOfRetainerRequest == null || !LastReturnOfRetainerRequest.CreateDate.HasValue)
            {
                if (HasRetainer)
                    return DepositBalanceAction.RequestDepositReturn;
                else
                    // If does not have a retainer then should have a partial so can request partial
                    return DepositBalanceAction.RequestPartialDepositReturn;
            }
            else if (LastReturnOfRetainerRequest.IsPartial)
            {
                // A full retainer wins over amending an earlier partial request. A dated request
                // that is not partial always gives AmendBankDetailsForFullDepositReturn, whatever
                // the flags are.
                if (HasRetainer)
                    return DepositBalanceAction.RequestDepositReturn;
                else
                    return DepositBalanceAction.AmendBankDetailsForPartialDepositReturn;
            }
            else
                return DepositBalanceAction.AmendBankDetailsForFullDepositReturn;
        }

        #endregion
    }
}
