namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts
{
    public sealed class AccountAccessResponseDto
    {
        public string ContactId { get; set; }
    }
}
