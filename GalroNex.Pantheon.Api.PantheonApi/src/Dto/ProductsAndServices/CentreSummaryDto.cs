/*
 * Summarises one centre: counts of desks, offices, virtual offices, services, parking and
 * terminable products, its service sale summaries, a purchase flag and an optional redirect URL.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class CentreSummaryDto
    {
        public int CentreNumber { get; set; }
        public string Name { get; set; } = default!;
        public int CoWorkingDeskCount { get; set; }
        public int OfficeCount { get; set; }
        public int VirtualOfficeCount { get; set; }
        public int ServiceCount { get; set; }
        /// <summary>
        /// Nullable, unlike the other counts, so a missing value stays distinct from zero.
        /// </summary>
        public int? BusinessContinuityCount { get; set; }
        public int TerminableProductsCount { get; set; }
        public int ParkingCount { get; set; }
        public IEnumerable<ServiceSaleSummaryDto> ServiceSaleSummary { get; set; } = default!;
        public bool CanBuyServices { get; set; }
        public string? RedirectUrl { get; set; }
    }
}
