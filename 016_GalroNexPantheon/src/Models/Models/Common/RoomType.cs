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
    }
}
