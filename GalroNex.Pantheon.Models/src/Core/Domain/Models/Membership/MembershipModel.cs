/*
 * Plain data record for one membership, with no behaviour and no change notification. It groups
 * links to account, contact and sale, region, type and brand details, validity dates, amount
 * counters and renewal settings for callers to fill and read.
 */
using System;
using GalroNex.Pantheon.Models.Models.Membership;

namespace GalroNex.Pantheon.Core.Domain.Models.Membership
{
  public class MembershipModel
  {
    public string Id { get; set; }

    public string AccountId { get; set; }

    public string CardNumber { get; set; }

    public string ContactId { get; set; }

    public string SaleId { get; set; }

    /// <summary>
    /// Nullable ids and dates let a missing value stay null instead of defaulting to zero or
    /// DateTime.MinValue.
    /// </summary>
    public int? RegionId { get; set; }

    public string RegionName { get; set; }

    public int? MembershipTypeId { get; set; }

    public string MembershipTypeName { get; set; }

    public DateTime? ExpiryDate { get; set; }

    public DateTime? ValidFromDate { get; set; }

    /// <summary>
    /// TotalAmount, UsedAmount and RemainingAmount are set independently, and nothing here keeps
    /// RemainingAmount equal to TotalAmount minus UsedAmount.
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
    /// Stored flag, not derived from ExpiryDate, so the two agree only if whoever fills the record
    /// sets both.
    /// </summary>
    public bool IsExpired { get; set; }
  }
}
