namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Configuration keys of the web sign-in: client id, callback and redirect addresses and the
    /// message ids the sign-in page shows.
    /// </summary>
    public static class AppSetting
    {
        public const string AUTHORISATION_POLICY_LOGIN_CLIENT_ID = "Authorisation_Policy_Login_ClientId";
        public const string AUTHORISATION_POLICY_LOGIN_CALLBACK_URI = "Authorisation_Policy_Login_CallbackUri";
        public const string AUTHORISATION_POLICY_LOGIN_WEB_REDIRECT_URI = "Authorisation_Policy_Login_WebRedirectUri";
        public const string AUTHORISATION_POLICY_LOGIN_WEB_BASKET_REDIRECT_URI = "Authorisation_Policy_Login_WebBasketRedirectUri";
        public const string AUTHORISATION_POLICY_LOGIN_AUTOLOGIN_REDIRECT_URI = "Authorisation_Policy_Login_AutoLoginRedirectUri";
        public const string AUTHORISATION_ONBOARDING_MESSAGE_ID = "Authorisation_Onboarding_MessageId";
        public const string AUTHORISATION_RESET_MESSAGE_ID = "Authorisation_Reset_MessageId";
        public const string PAGE_HOME_KEY = "Page_Home";
    }
}
