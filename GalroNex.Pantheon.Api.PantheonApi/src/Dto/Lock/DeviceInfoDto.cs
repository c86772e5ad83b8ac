/*
 * Describes a device by public key, OS, model and name; DeviceId is nullable, so the device may
 * have no id yet.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Lock
{
    public sealed class DeviceInfoDto
    {
        public string PublicKey { get; set; }
        public int? DeviceId { get; set; }
        public string Os { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
    }
}
