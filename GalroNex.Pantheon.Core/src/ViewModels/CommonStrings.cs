namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by BaseSearchResultsPageViewModel and ManagePaymentMethodsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CommonStrings
    {
        public const string Separator = ",";
        public const string btnCancel = nameof(btnCancel);
        public const string btnClose = nameof(btnClose);
        public const string btnConfirm = nameof(btnConfirm);
        public const string btnOK = nameof(btnOK);
        public const string ePopupCancelButtonText = "CancelButtonText";
        public const string ePopupConfirmButtonText = "ConfirmButtonText";
        public const string ePopupMessage = "Message";
        public const string ePopupResult = nameof(ePopupResult);
        public const string ePopupTitle = "Title";
        public const string lblCannotRemove = nameof(lblCannotRemove);
        public const string lblSomethingWentWrongTryLater = nameof(lblSomethingWentWrongTryLater);
    }
}
