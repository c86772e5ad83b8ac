namespace GalroNex.Pantheon.Core.PantheonResources.Constants
{
    /// <summary>
    /// Configuration keys of the addresses the hosted payment pages return to and the brand's app
    /// name.
    /// </summary>
    public static class ConfigurationKeys
    {
        /// <summary>
        /// The white-labelling key of the brand's name, used in the user agent.
        /// </summary>
        public const string AppName = "BrandName";
        public const string PantheonAccountPaymentReturnPageUrl = "PantheonAccountPayment_ReturnPageUrl";
        public const string PantheonAccountPaymentErrorPageUrl = "PantheonAccountPayment_ErrorPageUrl";
        public const string PantheonAccountPaymentErrorNotificationUrl = "PantheonAccountPayment_ErrorNotificationUrl";
        public const string ThreeDSRedirectUrl = "ThreeDS_RedirectUrl";
        public const string ThreeDSEndBookingUrl = "ThreeDS_EndBookingUrl";
        public const string ThreeDSEndBookingMobileWebUrl = "ThreeDS_EndBookingMobileWebUrl";
        public const string WorldpayIdUrlCheckString = "Worldpay_IdUrlCheckString";
        public const string WorldpayPayIdUrlCheckString = "Worldpay_PayIdUrlCheckString";
        public const string WorldpayMessageUrlCheckString = "Worldpay_MessageUrlCheckString";

        public static class Navigation
        {
            public const string ReturnUrl = "Navigation_ReturnUrl";
            public const string ErrorUrl = "Navigation_ErrorUrl";
            public const string ExpiryUrl = "Navigation_ExpiryUrl";
        }
    }
}
