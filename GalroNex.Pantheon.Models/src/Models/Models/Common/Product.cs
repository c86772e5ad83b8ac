/*
 * Plain data holder for a product, carrying an integer id, description, lookup keys, a map of
 * named boolean options and its room configurations.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class Product
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public IDictionary<string, bool> Options { get; set; }
        public string ConfigurationKey { get; set; }
        public string TranslationKey { get; set; }
        public int DefaultRoomConfiguration { get; set; }
        public IEnumerable<RoomConfiguration> RoomConfigurations { get; set; }
    }
}
