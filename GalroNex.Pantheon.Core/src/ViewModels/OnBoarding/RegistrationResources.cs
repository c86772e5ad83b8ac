namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by RegistrationProfilePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RegistrationResources
    {
        public const string AccountId = nameof(AccountId);
        public const string ContactId = nameof(ContactId);
        public const string Countries = nameof(Countries);
        public const string Email = nameof(Email);
        public const string FromRegistration = "IsRegistrationJourney";
        public const string Invites = "PendingInvitations";
        public const string PasswordMessageRegex = nameof(PasswordMessageRegex);
        public const string PasswordMinLength = nameof(PasswordMinLength);
        public const string PasswordValidationNotEmpty = nameof(PasswordValidationNotEmpty);
        public const string PaymentMethods = nameof(PaymentMethods);
        public const string ProfileSetupCompleted = nameof(ProfileSetupCompleted);
        public const string RegConfirmPasswordValidation = nameof(RegConfirmPasswordValidation);
        public const string RegFirstNameValidation = nameof(RegFirstNameValidation);
        public const string RegPageTitle = nameof(RegPageTitle);
        public const string RegSurnameValidation = nameof(RegSurnameValidation);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string SelectedCountry = nameof(SelectedCountry);
        public const string SetNewPasswordToken = nameof(SetNewPasswordToken);
        public const string Token = nameof(Token);
        public const string VerificationCode = nameof(VerificationCode);
    }
}
