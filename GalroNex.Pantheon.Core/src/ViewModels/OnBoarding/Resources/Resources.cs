/*
 * Gives the onboarding code in this namespace a local set of string constants whose values come
 * from RegistrationResources, so it can use the same registration keys without naming that class.
 */
namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding.Resources
{
    /// <summary>
    /// The registration keys under the name RegistrationProfilePageViewModel reads them by; each is its RegistrationResources twin.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each value is fixed at compile time from its RegistrationResources constant. A changed
        /// key there changes it here too, but code that reads these constants only picks up the new
        /// value once it is rebuilt.
        /// </summary>
        public const string AccountId = RegistrationResources.AccountId;
        public const string ContactId = RegistrationResources.ContactId;
        public const string Countries = RegistrationResources.Countries;
        public const string Email = RegistrationResources.Email;
        public const string FromRegistration = RegistrationResources.FromRegistration;
        public const string Invites = RegistrationResources.Invites;
        public const string PasswordMessageRegex = RegistrationResources.PasswordMessageRegex;
        public const string PasswordMinLength = RegistrationResources.PasswordMinLength;
        public const string PasswordValidationNotEmpty = RegistrationResources.PasswordValidationNotEmpty;
        public const string PaymentMethods = RegistrationResources.PaymentMethods;
        public const string ProfileSetupCompleted = RegistrationResources.ProfileSetupCompleted;
        public const string RegConfirmPasswordValidation = RegistrationResources.RegConfirmPasswordValidation;
        public const string RegFirstNameValidation = RegistrationResources.RegFirstNameValidation;
        public const string RegPageTitle = RegistrationResources.RegPageTitle;
        public const string RegSurnameValidation = RegistrationResources.RegSurnameValidation;
        public const string RegistrationStatus = RegistrationResources.RegistrationStatus;
        public const string SelectedCountry = RegistrationResources.SelectedCountry;
        public const string SetNewPasswordToken = RegistrationResources.SetNewPasswordToken;
        public const string Token = RegistrationResources.Token;
        /// <summary>
        /// To add a key, first add the matching constant to RegistrationResources; without it, the
        /// new line here does not compile.
        /// </summary>
        public const string VerificationCode = RegistrationResources.VerificationCode;
    }
}
