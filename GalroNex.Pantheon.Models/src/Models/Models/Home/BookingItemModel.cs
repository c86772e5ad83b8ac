/*
 * Holds the details of one booking: its reference, sale status, centre and location, dates,
 * product and inventory ids, payment details, booked services and three contact roles. It is a
 * plain settable data holder with no logic and no change notification, so changes made after it is
 * bound are not announced.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Home
{
    public sealed class BookingItemModel
    {
        public string Id { get; set; }

        public long ReferenceNumber { get; set; }

        public string Name { get; set; }

        public SaleStatus SaleStatus { get; set; }

        public string Location { get; set; }

        public Centre Centre { get; set; }

        /// <summary>
        /// Whether the seat count is shown is set separately from the Seats value itself.
        /// </summary>
        public bool ShowSeats { get; set; }

        public int Seats { get; set; }

        public string BookedBy { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int ProductTypeId { get; set; }

        public int InventoryId { get; set; }

        /// <summary>
        /// Nullable, so a booking with no room configuration is kept apart from an id of zero.
        /// </summary>
        public int? RoomConfigurationId { get; set; }

        public string PaymentMethodTypeId { get; set; }

        public string PaymentMethodId { get; set; }

        public string PurchaseOrderReference { get; set; }

        /// <summary>
        /// This list is not initialised here, so it stays null unless it is assigned.
        /// </summary>
        public List<ServiceModel> BookedServices { get; set; }

        public ContactSimple Contact { get; set; }

        public ContactSimple HostContact { get; set; }

        public ContactSimple InvoiceContact { get; set; }

        public int CentreNumber { get; set; }

        public string InventoryDescription { get; set; }

        public int NumberOfOccupants { get; set; }

        public bool IsCommunityMeetingRoom { get; set; }

        public bool IsComposite { get; set; }

        public bool CanBeModified { get; set; }
    }
}
