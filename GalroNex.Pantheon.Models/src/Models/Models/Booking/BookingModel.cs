/*
 * Carries the data of one booking as settable properties with no logic or validation. Every value
 * is filled in by whoever builds the object, and reference-typed members such as Centre, Price,
 * the contacts and BookedServices stay null until assigned.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public class BookingModel
    {
        #region Properties
        public string Id { get; set; }
        public long ReferenceNumber { get; set; }
        public int Capacity { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public string BookerName { get; set; }
        public Centre Centre { get; set; }
        public string WorkspaceName { get; set; }
        public int CentreNumber { get; set; }
        public string CentreNotes { get; set; }
        public string ClientNotes { get; set; }
        /// <summary>
        /// Local and UTC values are separate properties, and nothing here keeps StartDate and
        /// StartDateUtc, or EndDate and EndDateUtc, consistent.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime StartDateUtc { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime EndDateUtc { get; set; }
        public DateTime ArrivalDate { get; set; }
        public int InventoryId { get; set; }
        public int InventoryConfigurationTypeId { get; set; }
        public string InventoryDescription { get; set; }
        public string InventoryConfigurationDescription { get; set; }
        public int ProductTypeId { get; set; }
        public string RoomType { get; set; }
        public int ProductFlag { get; set; }
        public string SaleType { get; set; }
        public int NumberOfOccupants { get; set; }
        public bool IsCommunityMeetingRoom { get; set; }
        public bool IsActive { get; set; }
        public bool IsFreeVisit { get; set; }
        public bool IsPrePaidVisit { get; set; }
        public bool IsOutOfHours { get; set; }
        /// <summary>
        /// Nullable, so an absent discount stays distinct from a zero percent discount.
        /// </summary>
        public float? DiscountPercentage { get; set; }
        public BookingPrice Price { get; set; }
        public ContactSimple Contact { get; set; }
        public ContactSimple BillingContact { get; set; }
        public ContactSimple HostContact { get; set; }
        public string PurchaseOrderReference { get; set; }
        public int SaleStatus { get; set; }
        /// <summary>
        /// Nullable ids can be left unset, unlike the plain int ids above, which default to zero.
        /// </summary>
        public int? MeetingRoomTypeId { get; set; }
        public int? RoomConfigurationId { get; set; }
        public string SpacePriceRefToken { get; set; }
        public string PaymentMethodTypeId { get; set; }
        public string PaymentMethodId { get; set; }
        /// <summary>
        /// BookedServices and Services are independent members, and neither is derived from the
        /// other.
        /// </summary>
        public List<ServiceModel> BookedServices { get; set; }
        /// <summary>
        /// Nullable flags leave room for no answer, separate from true or false, so callers must
        /// handle null before branching on them.
        /// </summary>
        public bool? CanBeCancelled { get; set; }
        public bool? CanBeModified { get; set; }
        public BookingServices Services { get; set; }
        public bool IsComposite { get; set; }
        public string PlaceAndTypeTitle { get; set; }
        public string PlaceDescription { get; set; }
        public string TypeDescription { get; set; }
        #endregion
    }
}
