namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by ConfigureVirtualOfficePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class I18NStrings
    {
        public const string AgreementType = nameof(AgreementType);
        public const string AvailableAgreements = nameof(AvailableAgreements);
        public const string AvailableStartDates = nameof(AvailableStartDates);
        public const string ContinueToCheckout = nameof(ContinueToCheckout);
        public const string IsBusinessContinuity = nameof(IsBusinessContinuity);
        public const string IsEditing = nameof(IsEditing);
        public const string IsVirtualOffice = nameof(IsVirtualOffice);
        public const string NextButtonTitle = nameof(NextButtonTitle);
        public const string NumberToken = nameof(NumberToken);
        public const string RequestedStartDate = nameof(RequestedStartDate);
        public const string SelectStartDate = nameof(SelectStartDate);
        public const string SelectedCentre = "Centre";
        public const string SelectedCentreNumber = nameof(SelectedCentreNumber);
        public const string SelectionPickerTitle = "Title";
        public const string VirtualOfficeExistingSubscriptionDuration = nameof(VirtualOfficeExistingSubscriptionDuration);
    }
}
