/*
 * Extends the base membership record with price, currency, dates, assignment, agreement and
 * termination fields; it holds data only and adds no behaviour.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class MembershipDetailsDto : MembershipDto
    {
        public BasePriceDto MonthlyPrice { get; set; }
        public string CurrencyId { get; set; }
        public DateTime NotificationDueDate { get; set; }
        public DateTime CreateDate { get; set; }
        public string AssignedTo { get; set; }
        public int CentreNumber { get; set; }
        
        public string PurchasedFrom { get; set; }

        public List<string> AgreementTerms { get; set; }
        /// <summary>
        /// Kept as text rather than a number, so any formatting is left to whoever fills it.
        /// </summary>
        public string EntitlementsTotal { get; set; }

        public string MembershipContractTerm { get; set; }
        public string RenewalOptionDescription { get; set; }

        public bool CanBeTerminated { get; set; }
        
        /// <summary>
        /// Nullable, unlike CanBeTerminated, so an unknown state stays distinct from false.
        /// </summary>
        public bool? IsTerminationInProgress { get; set; }
    }
}
