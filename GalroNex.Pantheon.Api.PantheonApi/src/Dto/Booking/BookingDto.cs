/*
 * Carries one booking as a flat set of properties, with nested objects for the centre, price,
 * contacts and services. It has no behaviour or validation, so every value, including consistency
 * between related fields, depends on whatever code fills it. Reference-typed properties have no
 * initializers and start null.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class BookingDto
    {
        public string Id { get; set; }

        public long ReferenceNumber { get; set; }

        public int Capacity { get; set; }

        public string ContactId { get; set; }

        public string AccountId { get; set; }

        public string ClientNotes { get; set; }

        public string BookerName { get; set; }

        public string WorkspaceName { get; set; }

        public CentreDto Centre { get; set; }

        /// <summary>
        /// CentreNumber is stored apart from the Centre object, and nothing here keeps the two in
        /// step.
        /// </summary>
        public int CentreNumber { get; set; }

        public string CentreNotes { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// Each date is held twice, local and UTC, and neither is derived from the other here, so
        /// both must be set or they can disagree.
        /// </summary>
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
        /// Null means no discount value was supplied, which is not the same as zero.
        /// </summary>
        public float? DiscountPercentage { get; set; }

        public BookingPriceDto Price { get; set; }

        public ContactSimpleDto Contact { get; set; }

        public ContactSimpleDto BillingContact { get; set; }

        public ContactSimpleDto HostContact { get; set; }

        public string PurchaseOrderReference { get; set; }

        public int SaleStatus { get; set; }

        public int? MeetingRoomTypeId { get; set; }

        public int? RoomConfigurationId { get; set; }

        public string PaymentMethodTypeId { get; set; }

        public string PaymentMethodId { get; set; }

        /// <summary>
        /// These nullable flags have three states, and a check such as CanBeCancelled == true
        /// treats null the same as false.
        /// </summary>
        public bool? CanBeCancelled { get; set; }

        public bool? CanBeModified { get; set; }

        /// <summary>
        /// This may be null when no service data was loaded, so callers should check it before
        /// reading either list.
        /// </summary>
        public BookingServicesDto Services { get; set; }

        public bool IsComposite { get; set; }
    }
}
