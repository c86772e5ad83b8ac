namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// The contact of the linked account to switch to.
    /// </summary>
    public sealed class SwitchAccountRequestDto
    {
        public string ContactId { get; set; }
    }
}
