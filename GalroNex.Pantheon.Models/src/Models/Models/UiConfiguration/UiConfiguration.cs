namespace GalroNex.Pantheon.Models.Models.UiConfiguration
{
    /// <summary>
    /// Class that represents the UI configuration
    /// </summary>
    public sealed class UiConfiguration
    {
        /// <summary>
        /// True if the partner offers app is enabled.
        /// </summary>
        public bool HasPartnerOffers { get; set; }

        /// <summary>
        /// The max number of days since the account details were last updated.
        /// The user will be required to review their details after this amount of time.
        /// </summary>
        public int ManualAccountUpdateDays { get; set; }

        /// <summary>
        /// Apple Store link
        /// </summary>
        public string IPhoneAppLink { get; set; }

        /// <summary>
        /// Android store link
        /// </summary>
        public string AndroidAppLink { get; set; }

        /// <summary>
        /// Password policy
        /// </summary>
        public PasswordPolicy PasswordPolicy { get; set; }

        /// <summary>
        /// Site Key of Hcaptcha.
        /// </summary>
        public string HCaptchaSiteKey { get; set; }

        /// <summary>
        /// Site Key of Google Recaptcha.
        /// </summary>
        public string GooglereCaptchaSiteKey { get; set; }

        /// <summary>
        /// Access card regular expression to validate a valid access card number.
        /// </summary>
        public string AccessCardNumberRegex { get; set; }

        /// <summary>
        ///  Email regular expression to validate if the format is correct.
        /// </summary>
        public string EmailRegex { get; set; }

        /// <summary>
        /// Mac address regular expression to validate if the format is correct.
        /// </summary>
        public string MacAddressRegex { get; set; }

        /// <summary>
        /// Mac address regular expression to validate if the format is correct without the mobile randomization.
        /// </summary>
        public string MacAddressNotRandomizedRegex { get; set; }

        /// <summary>
        /// Phone number regular expression to validate if the format is correct.
        /// </summary>
        public string PhoneRegex { get; set; }

        /// <summary>
        /// Number of seconds a user must wait to resend an email after requesting via the app.
        /// </summary>
        public int ResendEmailTimeout { get; set; }

        /// <summary>
        /// If true, the maintenance mode is active and the user will be redirected to a maintenance page.
        /// </summary>
        public bool MaintenanceMode { get; set; }

        /// <summary>
        /// Maximum number of favorites locations to persist on the app.
        /// </summary>
        public int FavouriteLocationsMaxNumber { get; set; }

        /// <summary>
        /// Event Space url
        /// </summary>
        public string EventSpaceLink { get; set; }

        /// <summary>
        /// If can purchase membership features are enabled
        /// </summary>  
        public bool CanPurchaseMembership { get; set; }

        /// <summary>
        /// If personal payment cards features are enabled
        /// </summary>  
        public bool IsPersonalPaymentCardsEnabled { get; set; }

        /// <summary>
        /// Determines if user registration is performed by the Identity Server or an external endpoint
        /// </summary>  
        public bool UseExternalRegistration { get; set; }

        /// <summary>
        /// It defines the time (in seconds) after which a login performs a silent refresh to retrieve a new access token.
        /// </summary>  
        public int? SilentRefreshIntervalInSeconds { get; set; }
    }
}
