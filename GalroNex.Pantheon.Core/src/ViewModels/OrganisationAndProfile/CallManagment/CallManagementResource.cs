namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    /// <summary>
    /// Keys used by CallDivertActivatePageViewModel and CallDivertConfirmationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CallManagementResource
    {
        public const string CallDivertPhoneType = nameof(CallDivertPhoneType);
        public const string CallDivertWasSuccessful = nameof(CallDivertWasSuccessful);
        public const string CallDivertWasSuccessfulWithDestination = nameof(CallDivertWasSuccessfulWithDestination);
        public const string CanNavigateAwayCallDivertMessage = nameof(CanNavigateAwayCallDivertMessage);
        public const string FenmetorPhoneVoicePinIsRequired = nameof(FenmetorPhoneVoicePinIsRequired);
        public const string PhoneExtensionIsRequired = nameof(PhoneExtensionIsRequired);
        public const string SelectCentre = nameof(SelectCentre);
        public const string UnableToSubmitCallDivertRequest = nameof(UnableToSubmitCallDivertRequest);
    }
}
