/*
 * Carries one booked product as a flat record that can be serialised to JSON. It holds the
 * booking's dates, its termination and notice state, a price breakdown, a contact summary and
 * renewal details, plus a nested sale object and that sale's status.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    [Serializable]
    public sealed class ProductDto
    {
        public string BookingId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// These renewal dates are nullable, unlike StartDate and EndDate, so they can be left null
        /// when no value is set.
        /// </summary>
        public DateTime? RenewalStartDate { get; set; }
        public DateTime? RenewalEndDate { get; set; }
        public bool BookingIsTerminable { get; set; }
        public ContactSimpleDto ContactSummary { get; set; }
        public ProductPriceInfoDto PriceInfo { get; set; }
        public string InventoryName { get; set; }
        /// <summary>
        /// Ids and the centre number are nullable ints, so null means no value rather than zero.
        /// </summary>
        public int? ProductTypeId { get; set; }
        public int? AgreementTypeId { get; set; }
        public bool? IsMonthToMonthAgreement { get; set; }
        public int? VirtualOfficeTypeId { get; set; }
        public int? CentreNumber { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// IsTerminated is a plain bool that defaults to false, while IsActive is nullable and can
        /// also be null.
        /// </summary>
        public bool IsTerminated { get; set; }
        public string TerminationReason { get; set; }
        public DateTime? NoticedOn { get; set; }
        public string NoticeReason { get; set; }
        public DateTime? OriginalContractEndedOn { get; set; }
        public DateTime? OfficeInventoryReleasedOn { get; set; }
        public DateTime? OfficeFeesEndedOn { get; set; }
        public DateTime? ServicesEndedOn { get; set; }
        public RenewalInfoDto RenewalInfo { get; set; }
        public TermConfigurationTypeDto TermConfigurationType { get; set; }
        public BaseServiceSaleDto VoSale { get; set; }

        /// <summary>
        /// StringEnumConverter makes Json.NET write and read VoSaleStatus as the enum member's name
        /// rather than its number, so renaming a member changes the JSON.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public SaleConfigurationStatus VoSaleStatus { get; set; }
    }
}
