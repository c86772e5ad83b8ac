/*
 * One term of a suggestion: its text and offset.
 */
#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleTermModel
    {
        public long Offset { get; set; }

        public string Value { get; set; }
    }
}
