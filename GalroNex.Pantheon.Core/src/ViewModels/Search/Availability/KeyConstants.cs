namespace GalroNex.Pantheon.Core.ViewModels.Search.Availability
{
    /// <summary>
    /// Keys used by SelectWorkspaceViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class KeyConstants
    {
        public const string AvailabilityRequest = nameof(AvailabilityRequest);
        public const string BookingItem = nameof(BookingItem);
        public const string Centre = nameof(Centre);
        public const string ContactLanguages = nameof(ContactLanguages);
        public const string Message = nameof(Message);
        public const string SelectedWorkspace = nameof(SelectedWorkspace);
    }
}
