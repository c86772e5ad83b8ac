/*
 * Holds three URL strings that both payment request DTOs in this namespace carry; none is
 * validated here.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class NotificationUrlsDto
    {
        public string ReturnUrl { get; set; }
        public string ExpiryUrl { get; set; }
        public string ErrorUrl { get; set; }
    }
}
