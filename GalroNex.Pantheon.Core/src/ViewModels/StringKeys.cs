namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 4 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StringKeys
    {
        public const string AccountUnlinked = nameof(AccountUnlinked);
        public const string CannotUnlinkCompanyOrPersonAccountMessage = nameof(CannotUnlinkCompanyOrPersonAccountMessage);
        public const string CreateCompanyCardPageTitle = nameof(CreateCompanyCardPageTitle);
        public const string CreatePersonalCardPageSubtitle = nameof(CreatePersonalCardPageSubtitle);
        public const string CreatePersonalCardPageTitle = nameof(CreatePersonalCardPageTitle);
        public const string DisplayRoomCapcity = nameof(DisplayRoomCapcity);
        public const string EmailMalformedAtricle = nameof(EmailMalformedAtricle);
        public const string EmailRegistrationTitle = nameof(EmailRegistrationTitle);
        public const string EmailRequiredMessage = nameof(EmailRequiredMessage);
        public const string ErrorPaymentProviders = nameof(ErrorPaymentProviders);
        public const string InvalidEmailMessage = nameof(InvalidEmailMessage);
        public const string PickerDisplayStringTitleForMeetingRoom = nameof(PickerDisplayStringTitleForMeetingRoom);
        public const string PickerMeetingRoomSelection = nameof(PickerMeetingRoomSelection);
        public const string PostcodeRequiredValidation = nameof(PostcodeRequiredValidation);
        public const string RegistrationPendingApproval = nameof(RegistrationPendingApproval);
        public const string SendSmsOtpAfterResetPasswordAndNotVerifiedMobile = nameof(SendSmsOtpAfterResetPasswordAndNotVerifiedMobile);
        public const string UnlinkCompanyMessage = nameof(UnlinkCompanyMessage);
        public const string UnlinkCompanyTitle = nameof(UnlinkCompanyTitle);
        public const string UnlinkText = nameof(UnlinkText);
    }
}
