/*
 * Pairs a mobile key string with a required, non-nullable integer device id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Lock
{
    public sealed class MobileKeyInfoDto
    {
        public string MobileKey { get; set; }
        public int DeviceId { get; set; }
    }
}
