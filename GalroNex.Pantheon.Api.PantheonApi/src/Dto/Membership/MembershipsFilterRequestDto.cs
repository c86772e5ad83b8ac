/*
 * Holds optional filter, paging and ordering criteria for a membership query; nullable and string
 * members may be left null, and the type neither checks nor defaults them.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class MembershipsFilterRequestDto
    {
        public string AccountId { get; set; }
        /// <summary>
        /// BrandId, ClassificationId and RegionId are strings here although MembershipDto carries
        /// them as int?.
        /// </summary>
        public string BrandId { get; set; }
        public string ClassificationId { get; set; }
        public string ContactId { get; set; }
        /// <summary>
        /// A single string despite the plural name; the type sets no delimiter or format.
        /// </summary>
        public string EntitlementPerMonthIds { get; set; }
        public DateTime? ExpiryDateFrom { get; set; }
        public DateTime? ExpiryDateTo { get; set; }
        public int? Page { get; set; }
        public int? MaxPageSize { get; set; }
        public string OrderBy { get; set; }
        public string RegionId { get; set; }
        public bool? ShowMyMembershipsOnly { get; set; }
        public bool? IsActive { get; set; }
    }
}
