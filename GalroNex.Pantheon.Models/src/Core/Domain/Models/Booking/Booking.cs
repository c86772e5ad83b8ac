/*
 * Plain data holder for one booking. Every member is an auto-property with a public getter and
 * setter and no logic, so nothing validates, defaults or cross-links the values. Callers fill and
 * read it directly. Reference-typed members such as Centre, Price, the contacts and the lists stay
 * null until assigned, and DateTime members default to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.Domain.Models.Booking
{
    public class Booking
    {
        public string Id { get; set; }
        public long ReferenceNumber { get; set; }
        public int Capacity { get; set; }
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public string BookerName { get; set; }
        public Centre Centre { get; set; }
        public string WorkspaceName { get; set; }
        /// <summary>
        /// CentreNumber is stored apart from the Centre object, so setting one does not change the
        /// other.
        /// </summary>
        public int CentreNumber { get; set; }
        public string CentreNotes { get; set; }
        public string ClientNotes { get; set; }
        /// <summary>
        /// Local and UTC start and end times are four independent properties, so keeping each pair
        /// consistent is up to whoever sets them.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime StartDateUtc { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime EndDateUtc { get; set; }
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
        /// Nullable, so an unset discount (null) stays distinct from an explicit 0.
        /// </summary>
        public float? DiscountPercentage { get; set; }
        public Price Price { get; set; }
        public ContactSimple Contact { get; set; }
        public ContactSimple BillingContact { get; set; }
        public ContactSimple HostContact { get; set; }
        public string PurchaseOrderReference { get; set; }
        public int SaleStatus { get; set; }
        public int? MeetingRoomTypeId { get; set; }
        public int? RoomConfigurationId { get; set; }
        public string SpacePriceRefToken { get; set; }
        public string PaymentMethodTypeId { get; set; }
        public string PaymentMethodId { get; set; }
        /// <summary>
        /// BookedServices and Services are separate properties, and neither is derived from the
        /// other.
        /// </summary>
        public List<ServiceModel> BookedServices { get; set; }
        /// <summary>
        /// Nullable bool with three states: true, false, or null when unset.
        /// </summary>
        public bool? CanBeCancelled { get; set; }
        public BookingServices Services { get; set; }
        public bool IsComposite { get; set; }
        public string PlaceAndTypeTitle { get; set; }
        public string PlaceDescription { get; set; }
        public string TypeDescription { get; set; }
    }
}
