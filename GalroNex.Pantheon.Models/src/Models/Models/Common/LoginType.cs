namespace GalroNex.Pantheon.Models.Models.Common
{
    /// <summary>
    /// Not the same type as Authentication.LoginType; members after Regular take 1 to 4.
    /// </summary>
    public enum LoginType
    {
        Regular = 0,
        RegistrationProcessFinished,
        AttemptToRegisterExisting,
        SecureLinkExpired,
        PasswordLogin,
        Credentials = Regular,
        Login = Regular,
        Normal = Regular,
        Onboarding = RegistrationProcessFinished,
        ForgotPassword = AttemptToRegisterExisting,
        SignUp = SecureLinkExpired,
        Otp = Regular,
        Email = Regular,
        User = Regular,
        Default = Regular
    }
}
