/*
 * Appends a line to a StringBuilder only when a caller-supplied condition returns true.
 */
using System;
using System.Text;

namespace GalroNex.Pantheon.Diagnostics.Extensions
{
    public static class StringBuilderExtensions
    {
        public static void AppendLineWithPredicate(this StringBuilder stringBuilder, string text, Func<bool> predicate)
        {
            // The predicate runs once on each call, at append time.
            if (predicate())
            {
                stringBuilder.AppendLine(text);
            }
        }
    }
}
