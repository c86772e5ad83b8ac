/*
 * Carries one booking's details as auto-properties with no logic, so every member holds whatever
 * its creator assigned. Unassigned strings, Centre, the contacts and BookedServices stay null,
 * while value members default to 0, false or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.Home.Models;

public class BookingItemModel
{
    public string Id { get; set; }

    public long ReferenceNumber { get; set; }

    public string Name { get; set; }

    public SaleStatus SaleStatus { get; set; }

    public string Location { get; set; }

    public Centre Centre { get; set; }

    public bool ShowSeats { get; set; }

    public int Seats { get; set; }

    public string BookedBy { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public int ProductTypeId { get; set; }

    public int InventoryId { get; set; }

    /// <summary>
    /// Nullable, unlike ProductTypeId and InventoryId, so a missing value shows up as null instead
    /// of 0.
    /// </summary>
    public int? RoomConfigurationId { get; set; }

    public string PaymentMethodTypeId { get; set; }

    public string PaymentMethodId { get; set; }

    public string PurchaseOrderReference { get; set; }

    /// <summary>
    /// Null, not an empty list, unless assigned, so check it before enumerating.
    /// </summary>
    public List<ServiceModel> BookedServices { get; set; }

    public ContactSimple Contact { get; set; }

    public ContactSimple HostContact { get; set; }

    public ContactSimple InvoiceContact { get; set; }

    /// <summary>
    /// Stored apart from Centre, and nothing here keeps the two in step.
    /// </summary>
    public int CentreNumber { get; set; }

    public string InventoryDescription { get; set; }

    public int NumberOfOccupants { get; set; }

    public bool IsCommunityMeetingRoom { get; set; }

    public bool IsComposite { get; set; }
}
