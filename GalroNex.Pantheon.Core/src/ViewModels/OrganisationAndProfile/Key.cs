namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Keys used by VerifyEmailPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Key
    {
        public const string CancelOperationConfirmation = nameof(CancelOperationConfirmation);
        public const string Description = "Message";
        public const string EmailConfirmationResult = nameof(EmailConfirmationResult);
        public const string EmailHasBeenResent = nameof(EmailHasBeenResent);
        public const string EmailPlaceholder = nameof(EmailPlaceholder);
        public const string NewEmail = nameof(NewEmail);
        public const string NewEmailProp = nameof(NewEmailProp);
        public const string NewOtpCode = nameof(NewOtpCode);
        public const string OldEmail = nameof(OldEmail);
        public const string OpenEmailAppMessage = nameof(OpenEmailAppMessage);
        public const string OtpInputRequired = nameof(OtpInputRequired);
        public const string Password = nameof(Password);
        public const string PleaseEnterTheConfirmationCode = nameof(PleaseEnterTheConfirmationCode);
        public const string ServerErrorWhileTryingToResend = nameof(ServerErrorWhileTryingToResend);
        public const string SessionLimitReachedMessage = nameof(SessionLimitReachedMessage);
        public const string TooManyAttempts = nameof(TooManyAttempts);
        public const string UserWasUpdated = nameof(UserWasUpdated);
        public const string UserWasUpdatedProp = nameof(UserWasUpdatedProp);
        public const string WrongConfirmationCode = nameof(WrongConfirmationCode);
        public const string WrongEmail = nameof(WrongEmail);
    }
}
