/*
 * Pairs a held reservation slot id with the services requested for that slot.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System.Collections.Generic;

public sealed class SlotReservation
{
    public string TemporaryReservationSlotId { get; set; }

    public IEnumerable<ServiceReservation> RequestedServices { get; set; }
}
