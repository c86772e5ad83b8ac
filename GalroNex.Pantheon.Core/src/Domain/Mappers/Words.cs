namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Translation keys of the room type labels CentreMapper gives a product variant.
    /// </summary>
    internal static class Words
    {
        public const string HOTDESK_LABEL = nameof(HOTDESK_LABEL);
        public const string FIXED_DESK_LABEL = nameof(FIXED_DESK_LABEL);
        public const string MEETING_ROOM_LABEL = nameof(MEETING_ROOM_LABEL);
    }
}
