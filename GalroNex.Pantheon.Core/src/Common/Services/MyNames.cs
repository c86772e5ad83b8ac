namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Header names the sign-out call sets by hand.
    /// </summary>
    internal static class MyNames
    {
        /// <summary>
        /// Carries the signed-in token to the identity server's sign-out address.
        /// </summary>
        public const string Key = "X-Authorization";
    }
}
