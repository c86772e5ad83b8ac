// Stand-in for FFImageLoading.Transformations' TintTransformation (not served by any registry here): only the members this app calls.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    /// <summary>
    /// Tints an image with one colour, given as a hex string such as "#F03B38" (kept, not
    /// applied: nothing is drawn).
    /// </summary>
    public class TintTransformation : ITransformation
    {
        public string HexColor { get; set; }

        public string Key => $"TintTransformation,hexColor={HexColor}";
    }
}
