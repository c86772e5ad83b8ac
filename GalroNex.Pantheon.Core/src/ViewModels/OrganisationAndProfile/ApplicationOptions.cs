namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Keys used by UpdateSecurityPreferencesPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ApplicationOptions
    {
        public const string IsVerificationMethodDisplayRecoveryEmailDisabled = nameof(IsVerificationMethodDisplayRecoveryEmailDisabled);
        public const string IsVerificationMethodUpdatePhoneNumberDisabled = nameof(IsVerificationMethodUpdatePhoneNumberDisabled);
        public const string IsVerificationMethodUpdatePrimaryEmailDisabled = nameof(IsVerificationMethodUpdatePrimaryEmailDisabled);
        public const string IsVerificationMethodUpdateRecoveryEmailDisabled = nameof(IsVerificationMethodUpdateRecoveryEmailDisabled);
        public const string IsVerificationMethodUpdateVerificationMethodDisabled = nameof(IsVerificationMethodUpdateVerificationMethodDisabled);
    }
}
