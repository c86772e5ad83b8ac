namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// A stretch of text: EndIndex is one past its last character.
    /// </summary>
    public sealed class TextRange
    {
        public int StartIndex { get; set; }

        public int EndIndex { get; set; }
    }
}
