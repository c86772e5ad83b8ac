namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// Query parameter names RegistrationService reads from the registration redirect.
    /// </summary>
    public static class ContractKeys
    {
        /// <summary>
        /// The authorization code that is exchanged for tokens.
        /// </summary>
        public const string Code = Constants.ResponseKeys.AUTHORIZATION_CODE;
    }
}
