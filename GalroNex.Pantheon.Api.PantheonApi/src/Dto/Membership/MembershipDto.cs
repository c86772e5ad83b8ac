using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    /// <summary>
    /// Membership as returned by the backend. Nullable members may be absent from the payload;
    /// non-nullable ones default to zero or false when missing.
    /// </summary>
    public class MembershipDto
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
        /// Credit counts; ignore these three when Unlimited is true. Nothing here keeps
        /// RemainingAmount equal to TotalAmount minus UsedAmount.
        /// </summary>
        public int TotalAmount { get; set; }
        public int UsedAmount { get; set; }
        public int RemainingAmount { get; set; }
        
        /// <summary>
        /// If true, this means that the membership provides an unlimited
        /// number of credits therefore all credits-related fields should be ignored.
        /// </summary>
        public bool Unlimited { get; set; }

        public int? FinancialAccountId { get; set; }
        
        public int? ContactAllocationId { get; set; }
        
        public string CountryISOCode { get; set; }
        
        public int? ClassificationId { get; set; }
        
        public int? EntitlementPerMonth { get; set; }
        
        /// <summary>
        /// Qualifies EntitlementPerMonth; both may be null together.
        /// </summary>
        public MembershipEntitlementPerMonthTypeDto EntitlementPerMonthType { get; set; }
        
        public string NameOnCard { get; set; }

        public int? BrandId { get; set; }
        public string BrandName { get; set; }
        public string BrandLogoUrl { get; set; }
        
        public int? ProductSubTypeId { get; set; }
        
        public int? MembershipContractTermId { get; set; }
        
        public bool? IsMonthToMonth { get; set; }
        
        /// <summary>
        /// Nullable, so an absent flag stays distinct from false; IsExpired, by contrast, reads
        /// false when missing.
        /// </summary>
        public bool? IsDeleted { get; set; }
        
        /// <summary>
        /// May be null when the backend sends no usage for the current month.
        /// </summary>
        public MembershipUsageDto UsageThisMonth { get; set; }
        
        /// <summary>
        /// Gets the date that the membership will be automatically renewed
        /// </summary>
        public DateTime? AutoRenewalDate { get; set; }
        
        /// <summary>
        /// Gets the Id of the end sale type of the membership's contract
        /// </summary>
        public int? EndSaleTypeId { get; set; }
        
        /// <summary>
        /// Gets the Id of the renewal option of the membership's contract
        /// </summary>
        public int? RenewalOptionId { get; set; }
        
        /// <summary>
        /// If true, the membership has expired.
        /// </summary>
        public bool IsExpired { get; set; }
    }
}
