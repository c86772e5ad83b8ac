namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by WebAuthenticationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TelemetryConstants
    {
        public const string EmailFailedLoginSubmit = nameof(EmailFailedLoginSubmit);
        public const string EmailSuccessfulLoginSubmit = nameof(EmailSuccessfulLoginSubmit);
        public const string PasswordlessLoginStarted = nameof(PasswordlessLoginStarted);
    }
}
