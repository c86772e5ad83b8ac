/*
 * Tracks the payment method types and statuses chosen as filters on top of FilterState. Both lists
 * start empty, so counting them does not fail unless a setter assigns null. FoldersKeys and
 * FolderFiltersApplied build new collections on each read, and Copy makes new lists, so changing
 * the copy leaves the original as it was.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Enumerations;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class PaymentMethodsFilterState : FilterState
    {
        public PaymentMethodsFilterState()
        {
            Types = new List<PaymentMethodType>();
            Statuses = new List<PaymentMethodStatus>();
        }
        public List<PaymentMethodType> Types { get; set; }

        public List<PaymentMethodStatus> Statuses { get; set; }

        /// <summary>
        /// Keys are taken from FoldersKeys by position, so index 0 must stay Types and index 1
        /// Statuses; with two types and no statuses this yields counts 2 and 0.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied => new Dictionary<string, int>
        {
            [FoldersKeys[0]] = Types.Count,
            [FoldersKeys[1]] = Statuses.Count,
        };

        public override List<string> FoldersKeys => new List<string>
        {
            PaymentMethodFilterFolder.Types.GetEnumMemberValue(),
            PaymentMethodFilterFolder.Statuses.GetEnumMemberValue(),
        };  
        
        public override FilterState Copy()
        {
            return new PaymentMethodsFilterState
            {
                Types = new List<PaymentMethodType>(Types),
                Statuses = new List<PaymentMethodStatus>(Statuses),
            };
        }
    }
}
