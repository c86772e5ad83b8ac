/*
 * Builds Xamarin.Forms spans that record the character range they cover within a larger text.
 */
using System;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class SpanWithRange : Span
    {
        public TextRange Range { get; private set; }

        public static SpanWithRange Create(string text, int startIndex)
        {
            return new SpanWithRange
            {
                Text = text,
                Range = new TextRange
                {
                    StartIndex = startIndex,
                    EndIndex = startIndex + text.Length,
                },
            };
        }
    }
}
