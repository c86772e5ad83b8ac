namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by AccountMenuPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UiText
    {
        public const string AdministrationInvoices = nameof(AdministrationInvoices);
        public const string BillingAndPaymentsMenu = nameof(BillingAndPaymentsMenu);
        public const string BookingsMenuItem = nameof(BookingsMenuItem);
        public const string CompanyDetailsMenuItem = nameof(CompanyDetailsMenuItem);
        public const string CompanyMenu = nameof(CompanyMenu);
        public const string ContractSummaryMenuItem = nameof(ContractSummaryMenuItem);
        public const string CreditCardOnFileMenuItem = nameof(CreditCardOnFileMenuItem);
        public const string DocumentsMenu = nameof(DocumentsMenu);
        public const string DocumentsSettingsMenuItem = nameof(DocumentsSettingsMenuItem);
        public const string DocumentsSettingsSavedMessage = nameof(DocumentsSettingsSavedMessage);
        public const string InvoicePreferencesMenuitem = nameof(InvoicePreferencesMenuitem);
        public const string InvoicesAndPayments = nameof(InvoicesAndPayments);
        public const string InvoicesAndTransactionsMenuItem = nameof(InvoicesAndTransactionsMenuItem);
        public const string InvoicesMenuItem = nameof(InvoicesMenuItem);
        public const string MailForwardingMenuItem = nameof(MailForwardingMenuItem);
        public const string MakeAReferralMenuItem = nameof(MakeAReferralMenuItem);
        public const string MembershipMenuItem = nameof(MembershipMenuItem);
        public const string MembershipsMenuItem = nameof(MembershipsMenuItem);
        public const string MyAccountMenu = nameof(MyAccountMenu);
        public const string NetworkDevicesMenuItem = nameof(NetworkDevicesMenuItem);
        public const string ProductsAndServicesMenuItem = nameof(ProductsAndServicesMenuItem);
        public const string ServiceSettings = nameof(ServiceSettings);
        public const string StatementsMenuItem = nameof(StatementsMenuItem);
        public const string TenanciesMenuItem = nameof(TenanciesMenuItem);
        public const string UploadDocumentsMenuItem = nameof(UploadDocumentsMenuItem);
        public const string UploadFinancialDocumentationMenuItem = nameof(UploadFinancialDocumentationMenuItem);
    }
}
