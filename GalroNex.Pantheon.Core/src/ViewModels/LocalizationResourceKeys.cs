namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by EndAgreementConfirmationPageViewModel and ReportIssuePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourceKeys
    {
        public const string InformationMessage = nameof(InformationMessage);
        public const string LoadingMessageText = nameof(LoadingMessageText);
        public const string ReportIssueSuccessMessageLabel = nameof(ReportIssueSuccessMessageLabel);
        public const string ReportIssueTypeTitle = nameof(ReportIssueTypeTitle);
        internal static class Accounts
        {
            internal static class ProductsAndServices
            {
                internal static class EndAgreementConfirmation
                {
                    public const string DetailsText = nameof(DetailsText);
                    public const string NumberOfCentresText = nameof(NumberOfCentresText);
                    public const string ReturnMyDepositLabel_GBR = nameof(ReturnMyDepositLabel_GBR);
                    public const string ReturnMyDepositLabel_Non_GBR = nameof(ReturnMyDepositLabel_Non_GBR);
                    public const string WorkspaceOptionPickerTitle = nameof(WorkspaceOptionPickerTitle);
                }
            }
        }
        internal static class Common
        {
            internal static class BusinessCentre
            {
                public const string DetailsText_RetainerAndBCPurchase = nameof(DetailsText_RetainerAndBCPurchase);
            }
        }
    }
}
