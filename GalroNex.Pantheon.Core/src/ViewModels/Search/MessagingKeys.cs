namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by MakeBookingPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class MessagingKeys
    {
        public const string EndActivityFeedbackAnimation = nameof(EndActivityFeedbackAnimation);
        public const string NumberOfPeoplePickerResult = nameof(NumberOfPeoplePickerResult);
        public const string OpenPickerResult = nameof(OpenPickerResult);
        public const string RoomTypePickerResult = nameof(RoomTypePickerResult);
        public const string RoomsPickerResult = nameof(RoomsPickerResult);
        public const string TrainingRoomConfigurationTypePickerResult = nameof(TrainingRoomConfigurationTypePickerResult);
        internal static class ResumableTasksKeys
        {
            public const string KeyForPermissionChangeScheduledTask = nameof(KeyForPermissionChangeScheduledTask);
        }
    }
}
