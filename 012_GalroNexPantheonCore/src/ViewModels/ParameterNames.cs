namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by CallDivertIntroPageViewModel, ManagePaymentMethodsViewModel and MembershipDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ParameterNames
    {
        public const string AvailablePaymentMethods = nameof(AvailablePaymentMethods);
        public const string CentreList = nameof(CentreList);
        public const string Id = nameof(Id);
        public const string ListDataKey = nameof(ListDataKey);
        public const string MembershipDate = nameof(MembershipDate);
        public const string MembershipName = nameof(MembershipName);
        public const string Message1 = nameof(Message1);
        public const string Message2 = nameof(Message2);
        public const string NewCardAdded = nameof(NewCardAdded);
        public const string NoKey = nameof(NoKey);
        public const string OkButtonKey = nameof(OkButtonKey);
        public const string PopupAcceptButtonText = nameof(PopupAcceptButtonText);
        public const string PopupCancelButtonText = nameof(PopupCancelButtonText);
        public const string PopupMessage = nameof(PopupMessage);
        public const string PopupSubtitle = nameof(PopupSubtitle);
        public const string PopupTitle = nameof(PopupTitle);
        public const string ShouldResetList = nameof(ShouldResetList);
        public const string Title = nameof(Title);
        public const string TitleKey = nameof(TitleKey);
        public const string UsedFromProfilePage = nameof(UsedFromProfilePage);
        public const string YesKey = nameof(YesKey);
    }
}
