namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 8 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Permissions
    {
        public const string Bookings = nameof(Bookings);
        public const string CanMakeBookings = nameof(CanMakeBookings);
        public const string BusinessSavingsBenefitsView = nameof(BusinessSavingsBenefitsView);
        public const string CUSTOMER_PRODUCTS = nameof(CUSTOMER_PRODUCTS);
        public const string Contacts = nameof(Contacts);
        public const string Documents = nameof(Documents);
        public const string FavouriteCentresSetup = nameof(FavouriteCentresSetup);
        public const string InvoiceMN = nameof(InvoiceMN);
        public const string InvoiceMY = nameof(InvoiceMY);
        public const string ManageInvoicePreferencesPermission = nameof(ManageInvoicePreferencesPermission);
        public const string RETURN_RETAINABLE = nameof(RETURN_RETAINABLE);
        public const string ServiceSettingsRead = nameof(ServiceSettingsRead);
        public const string ViewInvoicePreferencesPermission = nameof(ViewInvoicePreferencesPermission);
    }
}
