/*
 * Carries the input for a temporary reservation: the centre number, workspace type, head count and
 * the From and To times, optionally narrowed by inventory id and room configuration id. It also
 * holds a space price reference token and a community meeting room flag. All properties are plain
 * fields with no checks.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class TemporaryReservationRequest
    {
        private int _centreNumber;
        private int? _inventoryId;
        private int _workspaceTypeId;
        private int? _roomConfigurationId;
        private int _numberOfPeople;
        private DateTime _from;
        private DateTime _to;
        private string _spacePriceRefToken;
        private bool _isCommunityMeetingRoom;

        public int CentreNumber { get => _centreNumber; set => _centreNumber = value; }
        /// <summary>
        /// A null value leaves the inventory or room configuration unspecified, while
        /// WorkspaceTypeId and CentreNumber always carry a value, 0 if unset.
        /// </summary>
        public int? InventoryId { get => _inventoryId; set => _inventoryId = value; }
        public int WorkspaceTypeId { get => _workspaceTypeId; set => _workspaceTypeId = value; }
        public int? RoomConfigurationId { get => _roomConfigurationId; set => _roomConfigurationId = value; }
        public int NumberOfPeople { get => _numberOfPeople; set => _numberOfPeople = value; }
        public DateTime From { get => _from; set => _from = value; }
        public DateTime To { get => _to; set => _to = value; }
        public string SpacePriceRefToken { get => _spacePriceRefToken; set => _spacePriceRefToken = value; }
        public bool IsCommunityMeetingRoom { get => _isCommunityMeetingRoom; set => _isCommunityMeetingRoom = value; }
    }
}
