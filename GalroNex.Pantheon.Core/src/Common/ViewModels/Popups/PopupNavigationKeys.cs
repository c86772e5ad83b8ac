namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    // Navigation parameter names the popups of this namespace read; each key is the member's own name.
    internal static class NavigationParameterKeys
    {
        public const string CorrectPinCode = nameof(CorrectPinCode);
        public const string DismissTime = nameof(DismissTime);
        public const string IsButtonRequestQRVisible = nameof(IsButtonRequestQRVisible);
        public const string IsPinCodeVisible = nameof(IsPinCodeVisible);
        public const string Message = nameof(Message);
        public const string PinCode = nameof(PinCode);
        public const string RequestButtonText = nameof(RequestButtonText);
        public const string RequestHelpText = nameof(RequestHelpText);
        public const string ShowMessage = nameof(ShowMessage);
        public const string Title = nameof(Title);
    }
    internal static class ParameterNames
    {
        public const string PaymentProviderId = nameof(PaymentProviderId);
        public const string ThreeDSChallengeUrlParameter = nameof(ThreeDSChallengeUrlParameter);
        public const string ThreeDsHeadlineText = nameof(ThreeDsHeadlineText);
    }
    internal static class KnownNavigationParameters
    {
        public const string ChangeOptionText = nameof(ChangeOptionText);
        public const string DescriptionText = nameof(DescriptionText);
        public const string KeepOptionText = nameof(KeepOptionText);
    }
    internal static class Constants
    {
        internal static class NavigationParameters
        {
            public const string HeadlineTexts = nameof(HeadlineTexts);
            public const string IsSpecificTimeSlotDiscount = nameof(IsSpecificTimeSlotDiscount);
        }
    }
}
