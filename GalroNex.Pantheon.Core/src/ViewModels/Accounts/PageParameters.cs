namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by AccountMenuPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PageParameters
    {
        internal static class AccountMenu
        {
            public const string ExternalDocumentUploadAvailability = "Guest";
        }
        internal static class AccountsMenuTab
        {
            public const string ExternalDocumentsUrlChanged = nameof(ExternalDocumentsUrlChanged);
            public const string IsTabSwitched = nameof(IsTabSwitched);
        }
        internal static class Base
        {
            public const string Title = nameof(Title);
        }
        internal static class DocumentsSettings
        {
            public const string ExternalDocumentsUrlPreference = nameof(ExternalDocumentsUrlPreference);
        }
        internal static class DocumentsTab
        {
            public const string DocumentCategory = nameof(DocumentCategory);
        }
        internal static class ManageBookingsTab
        {
            public const string ManageBookingsType = nameof(ManageBookingsType);
        }
    }
}
