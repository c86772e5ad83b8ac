/*
 * Carries what is needed to confirm held reservation slots: the slots with their requested
 * services, billing and host contact ids, payment method choice, purchase order reference and
 * free-text notes.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System.Collections.Generic;

using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

public sealed class ConfirmTemporaryReservationRequest
{
    /// <summary>
    /// Each entry pairs one held slot id with the services requested for it.
    /// </summary>
    public IEnumerable<SlotReservation> Reservations { get; set; }

    public string BillingContactId { get; set; }

    public string HostContactId { get; set; }

    public PaymentMethodType PaymentMethodTypeId { get; set; }

    public int? PaymentMethodId { get; set; }

    public string Notes { get; set; }

    public string PurchaseOrderReference { get; set; }

    public bool? IsCommunityMeetingRoom { get; set; }

    public string CentreNotes { get; set; }
}
