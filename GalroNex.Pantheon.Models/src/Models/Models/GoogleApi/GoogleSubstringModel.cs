/*
 * A matched range given as offset and length, both 64-bit.
 */
#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleSubstringModel
    {
        public long Length { get; set; }

        public long Offset { get; set; }
    }
}
