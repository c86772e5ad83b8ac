/*
 * Names one room configuration by numeric Id, with its configuration and translation keys, as
 * listed by ProductDto.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class RoomConfigurationDto
    {
        public int Id { get; set; }

        public string Name { get; set; } = default!;

        public string ConfigurationKey { get; set; } = default!;

        public string TranslationKey { get; set; } = default!;
    }
}
