/*
 * Describes one booked product on an account: its dates, renewal window, contact, pricing and
 * deposit details, and virtual office sale state. The expression-bodied flags derive display and
 * action availability from ProductTypeId, IsActive, IsTerminable, HasRetainer and VoSaleStatus.
 * They have no backing state and recompute on every read, so they always follow the current
 * settable values.
 */
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Enums;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class Product : SelectableItem
    {
        public string BookingId { get; set; }
        public string ProductName { get; set; }
        public string ProductCategory { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime? RenewalStartDate { get; set; }
        public DateTime? RenewalEndDate { get; set; }
        public bool IsTerminable { get; set; }
        /// <summary>
        /// Initialised on construction, so PersonalName is non-null unless a caller assigns null.
        /// </summary>
        public PersonalName PersonalName { get; set; } = new PersonalName();
        public string InventoryName { get; set; }
        public string PriceInfo { get; set; }
        public IEnumerable<string> AgreementTerms { get; set; }
        public ContactSimple ContactSummary { get; set; }
        public ProductPriceInfo FullPriceInfo { get; set; }
        public ProductPriceInfo FullDepositInfo { get; set; }
        public int? ProductTypeId { get; set; }
        public int? AgreementTypeId { get; set; }
        public bool? IsMonthToMonthAgreement { get; set; }
        public bool HasRetainer { get; set; }
        public int? VirtualOfficeTypeId { get; set; }
        public string IconCode { get; set; }
        public int? CentreNumber { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// True when ProductTypeId is missing or is any value other than 7000, the value
        /// IsParkingProduct tests.
        /// </summary>
        public bool ShowAgreementHistory => !ProductTypeId.HasValue || ProductTypeId.Value != 7000;
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a null ProductTypeId yields true whatever
        /// HasRetainer is. Otherwise the type must differ from 7000 and HasRetainer must be set.
        /// </summary>
        public bool ShowViewDeposit => !ProductTypeId.HasValue || ProductTypeId.Value != 7000 && HasRetainer;
        public bool IsParkingProduct => ProductTypeId.HasValue && ProductTypeId.Value == 7000;
        /// <summary>
        /// A null IsActive counts as inactive. A product with type 7000 can never be terminated,
        /// even when IsTerminable is true.
        /// </summary>
        public bool CanTerminate => IsActive.HasValue && IsActive.Value && IsTerminable && !IsParkingProduct;
        public bool IsActivateCallAnsweringAvailable => ProductTypeId.HasValue && ProductTypeId.Value == 10000 && IsTerminable && VoSaleStatus != SaleConfigurationStatus.NotEligible;
        /// <summary>
        /// Returns an int, not a bool: 1 when ProductTypeId is 10000 and 0 otherwise, including
        /// when it is null.
        /// </summary>
        public int IsVirtualOfficeAvailable => Convert.ToInt32(ProductTypeId.HasValue && ProductTypeId.Value == 10000);
        public BaseServiceSale VoSale { get; set; }
        public SaleConfigurationStatus VoSaleStatus { get; set; }
    }
}
