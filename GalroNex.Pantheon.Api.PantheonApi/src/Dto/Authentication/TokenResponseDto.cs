namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// An empty Token with an EnterpriseActivationUrl means the account must be activated first.
    /// AuthenticationType comes as text.
    /// </summary>
    public sealed class TokenResponseDto
    {
        public string Token { get; set; }

        public int ExpiresIn { get; set; }

        public string Locale { get; set; }

        public LoginType LoginType { get; set; }

        public bool RememberMe { get; set; }

        public string AuthenticationType { get; set; }

        public string EnterpriseActivationUrl { get; set; }
    }
}
