namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// Whether an e-mail is registered, as a RegistrationStatus name.
    /// </summary>
    public sealed class RegistrationStatusDto
    {
        public string RegistrationStatus { get; set; }
    }
}
