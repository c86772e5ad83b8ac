// Names the deep links to the web sign-in areas read (used only by DeepLinkRouteKeys).
namespace GalroNex.Pantheon.Core.Constants
{
    /// <summary>
    /// Parameter names of the deep links that open a web area through the sign-in page.
    /// </summary>
    public static class Navigation
    {
        public static class RelativeUris
        {
            /// <summary>
            /// The areas of the web site a link may open after signing in again.
            /// </summary>
            public static class AuthenticationArea
            {
                public const string DigitalAgreements = nameof(DigitalAgreements);
                public const string MakePayment = nameof(MakePayment);
            }

            /// <summary>
            /// Query keys that switch a link to its alternative page.
            /// </summary>
            public static class UrlQueryKeyValuePairs
            {
                public const string HasStoredPassword = nameof(HasStoredPassword);
            }
        }
    }
}
