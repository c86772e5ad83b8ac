namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    /// <summary>
    /// Keys used by UpdateInvoicePreferencesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LanguageResource
    {
        public const string DeletePopup_KeepButton_Text = nameof(DeletePopup_KeepButton_Text);
        public const string FrequentDangerousAction_ConfirmRemoveFields_DangerousActionTitle_Text = nameof(FrequentDangerousAction_ConfirmRemoveFields_DangerousActionTitle_Text);
        public const string Generic_AdditionalInfoLabel_Text = nameof(Generic_AdditionalInfoLabel_Text);
        public const string Generic_CancelButton_Text = nameof(Generic_CancelButton_Text);
        public const string Generic_ContinueButton_Text = nameof(Generic_ContinueButton_Text);
        public const string LeaveConfirmationPopup_UnsavedChanges_Text = nameof(LeaveConfirmationPopup_UnsavedChanges_Text);
        public const string ModalPickerPage_SelectDeliveryMethod_Text = nameof(ModalPickerPage_SelectDeliveryMethod_Text);
        public const string ModalPickerPage_SelectInvoiceFormat_Text = nameof(ModalPickerPage_SelectInvoiceFormat_Text);
        public const string ModalPickerPage_SelectInvoiceLanguage_Text = nameof(ModalPickerPage_SelectInvoiceLanguage_Text);
        public const string ModalPickerPage_SelectInvoiceLayout_Text = nameof(ModalPickerPage_SelectInvoiceLayout_Text);
        public const string ModalPickerPage_SelectProductRateDuration_Text = nameof(ModalPickerPage_SelectProductRateDuration_Text);
    }
}
