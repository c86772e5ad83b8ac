namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Translation keys of the workspace category names in a centre summary.
    /// </summary>
    internal static class TextTranslation
    {
        public const string Offices = "AGREEMENTS.CATEGORY.OFFICES";
        public const string VirtualOffices = "AGREEMENTS.CATEGORY.VIRTUAL_OFFICES";
        public const string CoWorkingDesks = "AGREEMENTS.CATEGORY.COWORKING_DESKS";
        public const string ParkingSpaces = "AGREEMENTS.CATEGORY.PARKING_SPACES";
    }
}
