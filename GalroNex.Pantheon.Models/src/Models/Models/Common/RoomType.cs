namespace GalroNex.Pantheon.Models.Models.Common
{
    /// <summary>
    /// Codes differ from ProductType; VirtualOffice shares 10000 while Office and CoWorkingDesk do
    /// not.
    /// </summary>
    public enum RoomType
    {
        None = 0,
        Office = 8000,
        VirtualOffice = 10000,
        MeetingRoom = 10400,
        TrainingRoom = 10500,
        EventSpace = 10800,
        CoWorkingDesk = 14000,

        // The booking coordinator's room types. PrivateOffice takes the office product id (1000);
        // no product id maps to the other three.
        PrivateOffice = 1000,
        ManagedOffice = 14001,
        CommunityMeetingRoomUKAndRestOfWorld = 14002,
        CommunityMeetingRoomCHN = 14003,
        Package = VirtualOffice,
        WorkStation = CoWorkingDesk,
        Undefined = None,
        Desk = CoWorkingDesk,
        Boardroom = MeetingRoom,
        Classroom = TrainingRoom,
        Non = None,
    }
}
