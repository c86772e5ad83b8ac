/*
 * Pairs an integer reference id with its text description.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class KeyReference
    {
        public int KeyReferenceId { get; set; }
        public string Description { get; set; }
    }
}
