/*
 * Plain data holder pairing a room configuration's integer id and name with two lookup keys.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class RoomConfiguration
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ConfigurationKey { get; set; }
        public string TranslationKey { get; set; }
    }
}
