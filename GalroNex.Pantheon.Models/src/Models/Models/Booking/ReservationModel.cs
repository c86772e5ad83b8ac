/*
 * Holds the choices for a reservation: centre, workspace availability, optional room
 * configuration, meeting room type and inventory ids, head count and a start and end time. Every
 * property reads and writes its field directly, with no checks and no change notification. Nothing
 * here requires EndDate to be after StartDate.
 */
using System;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class ReservationModel
    {
        private Centre _centre;
        private WorkspaceAvailability _workspaceAvailability;
        private int? _roomConfigurationId;
        private int? _meetingRoomTypeId;
        private int _numberOfPeople;
        private DateTime _startDate;
        private DateTime _endDate;
        private int? _inventoryId;

        public Centre Centre { get => _centre; set => _centre = value; }
        public WorkspaceAvailability Workspace { get => _workspaceAvailability; set => _workspaceAvailability = value; }
        public int? RoomConfigurationId { get => _roomConfigurationId; set => _roomConfigurationId = value; }
        public int? MeetingRoomTypeId { get => _meetingRoomTypeId; set => _meetingRoomTypeId = value; }
        public int NumberOfPeople { get => _numberOfPeople; set => _numberOfPeople = value; }
        public DateTime StartDate { get => _startDate; set => _startDate = value; }
        public DateTime EndDate { get => _endDate; set => _endDate = value; }
        public int? InventoryId { get => _inventoryId; set => _inventoryId = value; }
    }
}
