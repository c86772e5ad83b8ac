/*
 * Describes a product with named boolean options, configuration and translation keys, and the room
 * configurations it offers.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    public sealed class ProductDto
    {
        public int Id { get; set; }

        public string Description { get; set; } = default!;

        public IDictionary<string, bool> Options { get; set; } = default!;

        public string ConfigurationKey { get; set; } = default!;

        public string TranslationKey { get; set; } = default!;

        /// <summary>
        /// Nothing here checks that this value matches an Id in RoomConfigurations.
        /// </summary>
        public int DefaultRoomConfiguration { get; set; }

        public IEnumerable<RoomConfigurationDto> RoomConfigurations { get; set; } = default!;
    }
}
