namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 5 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParametersConstants
    {
        public const string AuditId = nameof(AuditId);
        public const string CenterNumber = "CentreNumber";
        public const string ClosingPopupAction = nameof(ClosingPopupAction);
        public const string Countries = nameof(Countries);
        public const string Country = nameof(Country);
        public const string DeeplinkUrl = "Invitation";
        public const string DirectDebitAccountCenter = "DirectDebitCentre";
        public const string EmailAddress = nameof(EmailAddress);
        public const string GoToPageType = "PushPage";
        public const string InviteeEmail = nameof(InviteeEmail);
        public const string IsAccountLinkInvitation = nameof(IsAccountLinkInvitation);
        public const string IsInvitationAccepted = nameof(IsInvitationAccepted);
        public const string IsInviteeAdmin = nameof(IsInviteeAdmin);
        public const string IsSlideUpPickerMode = nameof(IsSlideUpPickerMode);
        public const string IsUploadSuccessful = nameof(IsUploadSuccessful);
        public const string LoginType = nameof(LoginType);
        public const string PaymentMethodTypes = nameof(PaymentMethodTypes);
        public const string PendingInvitations = nameof(PendingInvitations);
        public const string PickerParameters = nameof(PickerParameters);
        public const string PopupDescriptionText = "Message";
        public const string RegistrationId = nameof(RegistrationId);
        public const string RegistrationStatus = nameof(RegistrationStatus);
        public const string Title = nameof(Title);
        public const string TransactionItem = nameof(TransactionItem);
        public const string UpdateOverviewSearchResult = "UpdateDetailsInformationOnCentrePopUp";
    }
}
