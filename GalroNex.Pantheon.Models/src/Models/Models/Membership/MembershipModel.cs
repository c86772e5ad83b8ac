/*
 * Holds one membership record as settable properties with no behaviour of its own: ids linking it
 * to an account, contact, booking and region, validity dates, amount counters, renewal settings
 * and display text such as brand and card name. Nothing here computes or checks values, so related
 * fields such as the amounts, the dates and IsExpired agree only if whoever fills the object sets
 * them together.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Membership
{
    public class MembershipModel
    {
        public string Id { get; set; }
        public string AccountId { get; set; }
        public string CardNumber { get; set; }
        public string ContactId { get; set; }
        public string BookingId { get; set; }
        public int? RegionId { get; set; }
        public string RegionName { get; set; }
        public int? MembershipTypeId { get; set; }
        public string MembershipTypeName { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public DateTime? ValidFromDate { get; set; }
        /// <summary>
        /// TotalAmount, UsedAmount and RemainingAmount are plain ints that default to 0, unlike the
        /// nullable ids, so an amount that was never set cannot be told apart from a real zero.
        /// </summary>
        public int TotalAmount { get; set; }
        public int UsedAmount { get; set; }
        public int RemainingAmount { get; set; }
        public bool Unlimited { get; set; }
        public int? FinancialAccountId { get; set; }
        public int? ContactAllocationId { get; set; }
        public string CountryISOCode { get; set; }
        public int? ClassificationId { get; set; }
        public int? EntitlementPerMonth { get; set; }
        public MembershipEntitlementPerMonthType EntitlementPerMonthType { get; set; }
        public string NameOnCard { get; set; }
        public int? BrandId { get; set; }
        public string BrandName { get; set; }
        public string BrandLogoUrl { get; set; }
        public int? ProductSubTypeId { get; set; }
        public int? MembershipContractTermId { get; set; }
        public bool? IsMonthToMonth { get; set; }
        public bool? IsDeleted { get; set; }
        public int? RenewalOptionId { get; set; }
        public MembershipUsage UsageThisMonth { get; set; }
        public string MembershipTitle { get; set; }
        public string ContactFullName { get; set; }
        public DateTime? AutoRenewalDate { get; set; }
        public SaleType EndSaleType { get; set; }
        public MembershipRenewalType RenewalOption { get; set; }
        /// <summary>
        /// IsExpired is stored as given rather than derived from ExpiryDate, and it defaults to
        /// false.
        /// </summary>
        public bool IsExpired { get; set; }
        public string MembershipId { get; set; }
    }
}
