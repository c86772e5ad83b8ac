namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by AddServicePageViewModel and PriorityInternetPasswordSettingsViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GeneralResources
    {
        public const string AddServicePage_ConfirmationPopup_Message = nameof(AddServicePage_ConfirmationPopup_Message);
        public const string AddServicePage_TimePickerDialog_Title = nameof(AddServicePage_TimePickerDialog_Title);
        public const string BookingSummaryPage_Item_PriceUnitFormat = nameof(BookingSummaryPage_Item_PriceUnitFormat);
        public const string BookingSummaryPage_Item_ServingName = nameof(BookingSummaryPage_Item_ServingName);
        public const string Cancel = nameof(Cancel);
        public const string ConfirmationPasswordMatchError = nameof(ConfirmationPasswordMatchError);
        public const string ExitNetworkConfigurationConfirmationMessage = nameof(ExitNetworkConfigurationConfirmationMessage);
        public const string NetworkConfigurationCreateSuccessfully = nameof(NetworkConfigurationCreateSuccessfully);
        public const string NetworkConfigurationUpdateSuccessfully = nameof(NetworkConfigurationUpdateSuccessfully);
        public const string OperationCouldNotBeCompleted = nameof(OperationCouldNotBeCompleted);
        public const string PasswordCopyMessage = nameof(PasswordCopyMessage);
        public const string PasswordDoesNotMeetMinCaseLettersUsage = nameof(PasswordDoesNotMeetMinCaseLettersUsage);
        public const string PasswordNotContainMinSmallCharacter = nameof(PasswordNotContainMinSmallCharacter);
        public const string Select = nameof(Select);
        public const string UserInputNullMessage = nameof(UserInputNullMessage);
        public const string UsernameDoesNotMeetCharacterRequirements = nameof(UsernameDoesNotMeetCharacterRequirements);
        public const string UsernameNotValidRange = nameof(UsernameNotValidRange);
        public const string UsernameTooShort = nameof(UsernameTooShort);
        public const string ValidationRequired = nameof(ValidationRequired);
    }
}
