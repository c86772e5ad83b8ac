namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    /// <summary>
    /// Keys used by ReservationPlaceAndTypeHelper: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CommonLiterals
    {
        public const string BoardRoomConference = nameof(BoardRoomConference);
        public const string BoardroomAUCoLounge = nameof(BoardroomAUCoLounge);
        public const string BoardroomHighTableLiteral = nameof(BoardroomHighTableLiteral);
        public const string BoardroomWithHighTable = nameof(BoardroomWithHighTable);
        public const string ClassRoomConferenceTable = nameof(ClassRoomConferenceTable);
        public const string ClassRoomLowTable = nameof(ClassRoomLowTable);
        public const string ClassRoomWithHighTable = nameof(ClassRoomWithHighTable);
        public const string ClassroomHighTableLiteral = nameof(ClassroomHighTableLiteral);
        public const string TemplatePlaceholderSeparator = ", ";
    }
}
