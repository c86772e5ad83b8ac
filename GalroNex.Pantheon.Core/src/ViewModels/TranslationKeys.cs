namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 3 classes of this namespace: translation keys and navigation parameter names.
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
        public const string DefaultPayment = nameof(DefaultPayment);
        public const string Expired = nameof(Expired);
        public const string GooglePay = nameof(GooglePay);
        public const string InvalidReferenceDetailsError = nameof(InvalidReferenceDetailsError);
        public const string InvalidReferenceSwitch = nameof(InvalidReferenceSwitch);
        public const string PayPal = nameof(PayPal);
        public const string People = nameof(People);
        public const string Person = nameof(Person);
        public const string ReferenceTypePickerTitle = nameof(ReferenceTypePickerTitle);
    }
}
