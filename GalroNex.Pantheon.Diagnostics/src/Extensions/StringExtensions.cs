/*
 * Truncates a string to at most maxLength characters and returns null for null input.
 */
using System;
using System.Linq;

namespace GalroNex.Pantheon.Diagnostics.Extensions
{
    public static class StringExtensions
    {
        public static string WithMaxLength(this string value, int maxLength)
        {
            return value?[..Math.Min(value.Length, maxLength)];
        }
    }
}
