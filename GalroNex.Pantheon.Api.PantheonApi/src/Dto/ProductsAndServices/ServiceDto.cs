/*
 * Describes one service line as a flat set of identifiers, dates, prices, flags and
 * end-of-contract details, with no behaviour of its own.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class ServiceDto
    {
        public string Id { get; set; }
        /// <summary>
        /// These dates are non-nullable, so when left unset they hold DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime EndDate { get; set; }
        public DateTime StartDate { get; set; }
        public int ServiceCategoryId { get; set; }
        public string ServiceCategoryName { get; set; }
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string UnitName { get; set; }
        public string ContactId { get; set; }
        /// <summary>
        /// Quantity is a double, so fractional amounts fit; Duration below is a bare int with no
        /// unit stated here.
        /// </summary>
        public double Quantity { get; set; }
        public int Duration { get; set; }
        public bool IsRecurring { get; set; }
        /// <summary>
        /// Both price objects are references and stay null when the source omits them.
        /// </summary>
        public MoneyInfoDto UnitPriceExTax { get; set; }
        public MoneyInfoDto TotalPriceExTax { get; set; }
        public string ContactName { get; set; }
        public bool IsDirectSale { get; set; }
        public bool CanDelete { get; set; }
        public OneOffChargeDto OneOffCharge { get; set; }
        public bool IsDeleted { get; set; }
        public bool CanEdit { get; set; }
        public DateTime MaxEndDate { get; set; }
        public DateTime MaxStartDate { get; set; }
        public DateTime MinEndDate { get; set; }
        public DateTime MinStartDate { get; set; }
        public DateTime DefaultContractEndDate { get; set; }
        /// <summary>
        /// The nullable types from here on let a missing booking or date stay null, unlike the
        /// plain DateTime fields above.
        /// </summary>
        public int? BookingId { get; set; }
        public DateTime? RenewalStartDate { get; set; }
        public bool IsMonthToMonthAgreement { get; set; }
        /// <summary>
        /// IsActive is a nullable bool, so it can be true, false or null for unknown.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool IsTerminated { get; set; }
        public string TerminationReason { get; set; }
        public DateTime? NoticedOn { get; set; }
        public string NoticeReason { get; set; }
        public DateTime? OriginalContractEndedOn { get; set; }
        public DateTime? OfficeInventoryReleasedOn { get; set; }
        public DateTime? OfficeFeesEndedOn { get; set; }
        public DateTime? ServicesEndedOn { get; set; }
        public string EndSaleTypeId { get; set; }
    }
}
