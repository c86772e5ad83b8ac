namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by InviteAttendeesViewModel and ResetPasswordPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StringLiterals
    {
        public const string BackWasPressed = nameof(BackWasPressed);
        public const string BookingDate = nameof(BookingDate);
        public const string BookingInviteEmailDefaultMessageFormat = nameof(BookingInviteEmailDefaultMessageFormat);
        public const string BusinessValidationErrorMessage = nameof(BusinessValidationErrorMessage);
        public const string CentreName = nameof(CentreName);
        public const string ConfirmationEmailSent = nameof(ConfirmationEmailSent);
        public const string PasswordConfirmFailMessage = nameof(PasswordConfirmFailMessage);
        public const string PasswordLengthErrorMessage = nameof(PasswordLengthErrorMessage);
        public const string PleaseConfirmYourPassword = nameof(PleaseConfirmYourPassword);
        public const string PleaseEnterAPassword = nameof(PleaseEnterAPassword);
        public const string Remarks = nameof(Remarks);
        public const string ResetPasswordSucceed = nameof(ResetPasswordSucceed);
        public const string ResetPasswordToken = nameof(ResetPasswordToken);
        public const string ResetPasswordUsername = nameof(ResetPasswordUsername);
        public const string ResetYourPassword = nameof(ResetYourPassword);
        public const string ServerBusinessError = nameof(ServerBusinessError);
        public const string ValidationInvalidEmailAddress = nameof(ValidationInvalidEmailAddress);
        public const string ValueName = nameof(ValueName);
    }
}
