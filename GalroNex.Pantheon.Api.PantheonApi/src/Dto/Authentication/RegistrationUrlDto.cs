namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// Address of the web registration page.
    /// </summary>
    public sealed class RegistrationUrlDto
    {
        public string RegistrationUrl { get; set; }
    }
}
