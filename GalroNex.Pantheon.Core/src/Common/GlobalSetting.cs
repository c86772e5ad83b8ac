namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// App-wide keys of the brand resources and stored data the common services read.
    /// </summary>
    public static class GlobalSetting
    {
        /// <summary>
        /// Secure-storage key of the sign-in PKCE verifier and state.
        /// </summary>
        public const string PkceDataPreferenceKey = "PkceData";

        public static class StaticResources
        {
            public const string Primary = "PrimaryColor";
        }
    }
}
