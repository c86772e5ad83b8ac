namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by CallDivertIntroPageViewModel, ManagePaymentMethodsViewModel and MembershipDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ParameterNames
    {
        public const string AvailablePaymentMethods = nameof(AvailablePaymentMethods);
        // MyProfilePageViewModel sends the call divert centres under NavigationKeys.CentreInfo
        public const string CentreList = GalroNex.Pantheon.Core.Consts.NavigationKeys.CentreInfo;
        public const string Id = nameof(Id);
        public const string ListDataKey = "MembershipBenefits";
        public const string MembershipDate = nameof(MembershipDate);
        public const string MembershipName = nameof(MembershipName);
        public const string Message1 = "Message";
        public const string Message2 = "SubMessage";
        public const string NewCardAdded = nameof(NewCardAdded);
        public const string NoKey = "CancelButtonText";
        public const string OkButtonKey = nameof(OkButtonKey);
        public const string PopupAcceptButtonText = "ConfirmButtonText";
        public const string PopupCancelButtonText = "CancelButtonText";
        public const string PopupMessage = "Message";
        public const string PopupSubtitle = "SubMessage";
        public const string PopupTitle = "Title";
        public const string ShouldResetList = nameof(ShouldResetList);
        public const string Title = "Title";
        public const string TitleKey = "Title";
        public const string UsedFromProfilePage = Accounts.BillingAndPayments.ViewModelParametersKeys.IsFromMyAccount;
        public const string YesKey = "ConfirmButtonText";
    }
}
