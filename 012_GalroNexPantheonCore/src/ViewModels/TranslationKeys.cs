namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 4 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TranslationKeys
    {
        public const string ApplePay = nameof(ApplePay);
        public const string BankImageUrl = nameof(BankImageUrl);
        public const string BillingDetailsCannotBeLinkedToMembership = nameof(BillingDetailsCannotBeLinkedToMembership);
        public const string Card = nameof(Card);
        public const string CardImageUrl = nameof(CardImageUrl);
        public const string CardNumberFormat = "•••• •••• •••• {0}";
        public const string CentreAvailabilityRequestKey = nameof(CentreAvailabilityRequestKey);
        public const string CentreKey = "Centre";
        public const string DefaultPayment = nameof(DefaultPayment);
        public const string Expired = nameof(Expired);
        public const string GooglePay = nameof(GooglePay);
        public const string InvalidReferenceDetailsError = nameof(InvalidReferenceDetailsError);
        public const string InvalidReferenceSwitch = nameof(InvalidReferenceSwitch);
        public const string ItemsIconLPI = nameof(ItemsIconLPI);
        public const string ItemsIconMailHandling = nameof(ItemsIconMailHandling);
        public const string ItemsIconMobileOffice = nameof(ItemsIconMobileOffice);
        public const string ItemsIconPhoneAnswering = nameof(ItemsIconPhoneAnswering);
        public const string ItemsIconPrinting = nameof(ItemsIconPrinting);
        public const string ItemsIconReceptionServices = nameof(ItemsIconReceptionServices);
        public const string ItemsLabelLPI = nameof(ItemsLabelLPI);
        public const string ItemsLabelMailHandling = nameof(ItemsLabelMailHandling);
        public const string ItemsLabelMobileOffice = nameof(ItemsLabelMobileOffice);
        public const string ItemsLabelPhoneAnswering = nameof(ItemsLabelPhoneAnswering);
        public const string ItemsLabelPrinting = nameof(ItemsLabelPrinting);
        public const string ItemsLabelReceptionServices = nameof(ItemsLabelReceptionServices);
        public const string PayPal = nameof(PayPal);
        public const string People = nameof(People);
        public const string Person = nameof(Person);
        public const string PreviousNavigationKey = nameof(PreviousNavigationKey);
        public const string ReferenceTypePickerTitle = nameof(ReferenceTypePickerTitle);
        public const string SearchPageLocationEnterLabel = nameof(SearchPageLocationEnterLabel);
        public const string SelectedProductType = nameof(SelectedProductType);
        public const string VOCentre = nameof(VOCentre);
    }
}
