namespace GalroNex.Pantheon.Models.Resources
{
    /// <summary>
    /// The app's resource strings. The resource file with their texts is not in the repository, so each
    /// one holds its own name; the obfuscated ones stay blank.
    /// </summary>
    public static class AppResources
    {
        public static string AddPaymentMethod => nameof(AddPaymentMethod);

        public static string AmountExTax => nameof(AmountExTax);

        public static string AnErrorOccurredDuringDeletion => nameof(AnErrorOccurredDuringDeletion);

        public static string AuthenticatingTitle => nameof(AuthenticatingTitle);

        public static string Blocked => nameof(Blocked);

        public static string CaltetoMobileKey => nameof(CaltetoMobileKey);

        public static string CannotRemoveContractPaymentMethod => nameof(CannotRemoveContractPaymentMethod);

        public static string CannotRemovePaymentMethod => nameof(CannotRemovePaymentMethod);

        public static string CommonErrorEmpty => nameof(CommonErrorEmpty);

        public static string Common_Loading => nameof(Common_Loading);

        public static string Common_MsgUnathorized => nameof(Common_MsgUnathorized);

        public static string Common_Processing => nameof(Common_Processing);

        public static string ContactTypes => nameof(ContactTypes);

        public static string Countries => nameof(Countries);

        public static string Country => nameof(Country);

        public static string Currency => nameof(Currency);

        public static string DiscountPercentage => nameof(DiscountPercentage);

        public static string EqualValuesRule => nameof(EqualValuesRule);

        public static string GeneralStringSeparator => nameof(GeneralStringSeparator);

        public static string GetCurrenciesErr => nameof(GetCurrenciesErr);

        public static string Iban => nameof(Iban);

        public static string IbanFormatError => nameof(IbanFormatError);

        public static string Id => nameof(Id);

        public static string InvalidBankingValidationMessage => nameof(InvalidBankingValidationMessage);

        public static string IsMandatory => nameof(IsMandatory);

        public static string IsRequiredError => nameof(IsRequiredError);

        public static string JU => string.Empty;

        public static string Jt => string.Empty;

        public static string Key_ => nameof(Key_);

        public static string LabelValueFormat => "{0}: {1}";

        public static string LoadingTitle => nameof(LoadingTitle);

        public static string LoginPage_Label_PasswordReset => nameof(LoginPage_Label_PasswordReset);

        public static string LoginSocialProviderNotSupported => nameof(LoginSocialProviderNotSupported);

        public static string LoginWelcomePage_Header_ResetSuccess => nameof(LoginWelcomePage_Header_ResetSuccess);

        public static string NONHandComDOTCode => nameof(NONHandComDOTCode);

        public static string Name => nameof(Name);

        public static string NoAccessTitle => nameof(NoAccessTitle);

        public static string NoMatchingPaymentDetails => nameof(NoMatchingPaymentDetails);

        public static string NoResults => nameof(NoResults);

        public static string Ok => nameof(Ok);

        public static string PaymentMethodIsDefaultPMForOneOfYourCentresMessage => nameof(PaymentMethodIsDefaultPMForOneOfYourCentresMessage);

        public static string PaymentMethodRelateToActiveContractMessage => nameof(PaymentMethodRelateToActiveContractMessage);

        public static string PaymentsFilterReducer_Reduce_ArgumentException => nameof(PaymentsFilterReducer_Reduce_ArgumentException);

        public static string PendingTransactionsMessage => nameof(PendingTransactionsMessage);

        public static string PendingTransactionsPersonalCardsMessage => nameof(PendingTransactionsPersonalCardsMessage);

        public static string PickerRequired => nameof(PickerRequired);

        public static string ResetPasswordPageViewModel_InvalidCode => nameof(ResetPasswordPageViewModel_InvalidCode);

        public static string ResetPasswordPageViewModel_NewPassord_Invalid => nameof(ResetPasswordPageViewModel_NewPassord_Invalid);

        public static string ResetPasswordPageViewModel_NewPassord_Required => nameof(ResetPasswordPageViewModel_NewPassord_Required);

        public static string ResetPasswordPageViewModel_PasswordReuse => nameof(ResetPasswordPageViewModel_PasswordReuse);

        public static string RuleIs => nameof(RuleIs);

        public static string SeeMyContracts => nameof(SeeMyContracts);

        public static string ServicesFee => nameof(ServicesFee);

        public static string Step => nameof(Step);

        public static string Step1 => nameof(Step1);

        public static string Step1_EU => nameof(Step1_EU);

        public static string Step1_Partial => nameof(Step1_Partial);

        public static string Step1_Partial_EU => nameof(Step1_Partial_EU);

        public static string Step3 => nameof(Step3);

        public static string Step3_EU => nameof(Step3_EU);

        public static string Suspended => nameof(Suspended);

        public static string Tax => nameof(Tax);

        public static string TeamMemberFilter_FilterItem_ArgumentNullException => nameof(TeamMemberFilter_FilterItem_ArgumentNullException);

        public static string ToastOtpCopiedToClipboard => nameof(ToastOtpCopiedToClipboard);

        public static string TotalDiscount => nameof(TotalDiscount);

        public static string Unit => nameof(Unit);

        public static string UnitDiscount => nameof(UnitDiscount);

        public static string ValidationRule_CompareValue_Required => nameof(ValidationRule_CompareValue_Required);

        public static string ValidationRule_CompareValue_Valid => nameof(ValidationRule_CompareValue_Valid);

        public static string XCB => string.Empty;

        public static string aaB => string.Empty;

        public static string aab => string.Empty;

        public static string tK => string.Empty;

        public static string tL => string.Empty;

        public static string tj => string.Empty;

        public static string tk => string.Empty;

        public static string tl => string.Empty;
    }
}
