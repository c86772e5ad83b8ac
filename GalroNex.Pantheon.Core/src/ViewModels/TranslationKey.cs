namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by AddCreditDebitCardPageViewModel, CentreKeyContactsPageViewModel and FinancialTransactionsDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TranslationKey
    {
        public const string CenterKeyContactsPageTitle = nameof(CenterKeyContactsPageTitle);
        public const string ChangeKeyContactPickerTitle = nameof(ChangeKeyContactPickerTitle);
        public const string CompanyPaymentMethodsAddACardTitle = nameof(CompanyPaymentMethodsAddACardTitle);
        public const string InvoicesAndTransactionsFilterLabelsExpiryDate = nameof(InvoicesAndTransactionsFilterLabelsExpiryDate);
        public const string InvoicesAndTransactionsFilterLabelsLocation = nameof(InvoicesAndTransactionsFilterLabelsLocation);
        public const string InvoicesAndTransactionsFilterLabelsStatus = nameof(InvoicesAndTransactionsFilterLabelsStatus);
        public const string KeyContactPageGetKeyContactInfo1 = nameof(KeyContactPageGetKeyContactInfo1);
        public const string KeyContactPageGetKeyContactInfo2 = nameof(KeyContactPageGetKeyContactInfo2);
        public const string KeyContactPageGetKeyContactInfo3 = nameof(KeyContactPageGetKeyContactInfo3);
        public const string KeyContactPageGetKeyContactInfo4 = nameof(KeyContactPageGetKeyContactInfo4);
        public const string KeyContactPageGetKeyContactInfo5 = nameof(KeyContactPageGetKeyContactInfo5);
        public const string KeyContactPageGetKeyContactInfo6 = nameof(KeyContactPageGetKeyContactInfo6);
        public const string KeyContactPageGetKeyContactInfo7 = nameof(KeyContactPageGetKeyContactInfo7);
        public const string OthersContactFullName = nameof(OthersContactFullName);
        public const string OutstandingInvoicesDescription = nameof(OutstandingInvoicesDescription);
        public const string OutstandingInvoicesLater = nameof(OutstandingInvoicesLater);
        public const string OutstandingInvoicesPayNow = nameof(OutstandingInvoicesPayNow);
        public const string OutstandingInvoicesTitle = nameof(OutstandingInvoicesTitle);
        public const string PaymentGenericError = nameof(PaymentGenericError);
        public const string PaymentInitialize = nameof(PaymentInitialize);
        public const string PaymentMethodsAddACardTitle = nameof(PaymentMethodsAddACardTitle);
        public const string PaymentMethodsCardAddedSuccessfully = nameof(PaymentMethodsCardAddedSuccessfully);
        public const string PaymentMethodsNeedHelp = nameof(PaymentMethodsNeedHelp);
        public const string PaymentProcessing = nameof(PaymentProcessing);
        public const string PaymentPaymentFailed = nameof(PaymentPaymentFailed);
        public const string PaymentSucceded = nameof(PaymentSucceded);
        public const string PaymentTimeout = nameof(PaymentTimeout);
        public const string PaymentUserCancelled = nameof(PaymentUserCancelled);
    }
}
