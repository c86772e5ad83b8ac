/*
 * Holds one virtual office entitlement: the centre and brand, the free visits allowed each month,
 * the validity dates, the end sale type and termination date, and ready-made display text for the
 * visits and the expiry.
 */
using GalroNex.Pantheon.Models.Models.Membership;
using System;

namespace GalroNex.Pantheon.Models.Models.VirtualOffices
{
    public sealed class VirtualOfficeEntitlement
    {
        public string CentreName { get; set; }
        public int FreeVisitsPerMonth { get; set; }
        public string BrandName { get; set; }
        public string BrandLogoUrl { get; set; }

        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public SaleType EndSaleTypeId { get; set; }
        public DateTime? TerminationDate { get; set; }

        public string FreeVisitsText { get; set; }
        public string ExpiryText { get; set; }
    }
}
