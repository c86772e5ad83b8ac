/*
 * Holds the parameters for requesting a temporary reservation: centre, optional inventory item and
 * room configuration, workspace type, headcount, time range, a price token and an optional booking
 * id.
 */
namespace GalroNex.Pantheon.Models.Models.TemporaryReservation;

using System;

public sealed class MakeTemporaryReservationRequest
{
    public int CentreNumber { get; set; }

    public int? InventoryId { get; set; }

    public int WorkspaceTypeId { get; set; }

    public int? RoomConfigurationId { get; set; }

    public int NumberOfPeople { get; set; }

    public DateTime From { get; set; }

    public DateTime To { get; set; }

    public string SpacePriceRefToken { get; set; }

    public bool IsCommunityMeetingRoom { get; set; }

    public int? BookingId { get; set; }
}
