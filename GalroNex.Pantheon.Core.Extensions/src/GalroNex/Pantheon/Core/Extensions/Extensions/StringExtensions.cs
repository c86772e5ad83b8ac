/*
 * Helpers for filling placeholders in translated text, changing case, checking for empty strings,
 * reading URL query values and generating unique strings. Both Interpolate overloads build their
 * placeholders from the LazyStrings delimiters, so templates must use those same delimiters.
 */
using System;
using System.Linq;
using System.Web;
using Resources;
using Xamarin.CommunityToolkit.Helpers;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Each key is wrapped in the delimiters and replaced literally and case-sensitively, in
        /// dictionary order. A null translation stays null.
        /// </summary>
        public static string Interpolate(this string translation, System.Collections.Generic.Dictionary<string, string> values)
        {
            foreach (var value in values)
            {
                translation = translation?.Replace(LazyStrings.OpenDelimiter() + value.Key + LazyStrings.CloseDelimiter(), value.Value);
            }

            return translation;
        }

        public static string Interpolate(this string translation, string keyStart, string keyEnd, string value)
        {
            // Keys are passed in with brackets.

            keyStart = keyStart.Replace(LazyStrings.OpenDelimiter(), string.Empty).Replace(LazyStrings.CloseDelimiter(), string.Empty);
            // The range pattern goes to Regex.Replace without escaping, so regex metacharacters in
            // the delimiters, keys or separator act as regex syntax.
            keyEnd = keyEnd.Replace(LazyStrings.OpenDelimiter(), string.Empty).Replace(LazyStrings.CloseDelimiter(), string.Empty);

            var pattern = LazyStrings.OpenDelimiter() + keyStart + LazyStrings.RangeSeparator() + keyEnd + LazyStrings.CloseDelimiter();

            translation = System.Text.RegularExpressions.Regex.Replace(translation, pattern, value);

            return translation;
        }

        public static string GetInterpolation(this string translation, string keyStart, string keyEnd)
        {
            // Returns the text after the first keyStart, up to the first keyEnd that follows it.
            // For example, "a[x]b" with "[" and "]" gives "x". If no keyEnd follows, the whole
            // remainder is returned.
            if (translation.Contains(keyStart) && translation.Contains(keyEnd))
            {
                return (translation.Split(new[] { keyStart }, StringSplitOptions.None))[1]
                    .Split(new[] { keyEnd }, StringSplitOptions.None)[0];
            }

            return string.Empty;
        }

        public static string ToCamelCase(this string str)
        {
            // Only the first character is changed, so "Name" becomes "name". A single-character
            // string is returned as it is.
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                return char.ToLowerInvariant(str[0]) + str.Substring(1);
            }
            return str;
        }
        
        public static bool IsValid(this string s)
        {
            // Whitespace-only strings count as valid.
            return !string.IsNullOrEmpty(s);
        }

        public static string IfNullReturnEmpty(this string s)
        {
            return s ?? string.Empty;
        }

        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source gives false, because the lifted comparison of null with 0 is false.
            return source?.IndexOf(toCheck, comp) >= 0;
        }

        public static string ToString(this double? value, System.IFormatProvider provider)
        {
            // A null value produces an empty string, because that is what Nullable ToString
            // returns.
            return value.HasValue ? value.Value.ToString(provider) : value.ToString();
        }

        public static string GetUrlParamFromString(this string s, string paramKey)
        {
            // The input must be an absolute URI, or the Uri constructor throws. A missing key
            // gives null.
            var uri = new Uri(s);
            return HttpUtility.ParseQueryString(uri.Query).Get(paramKey);
        }

        public static string GenerateUniqueString()
        {
            // Uniqueness comes from the GUID. The date part is always midnight today, formatted
            // with the current culture.
            return string.Format("{0}-{1}", Guid.NewGuid(), DateTime.Today);
        }

        public static string ToUpperFirst(this string str)
        {
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
            {
                // The rest of the string is lowered, so "hELLO" becomes "Hello". A
                // single-character string is returned as it is.
                return char.ToUpperInvariant(str[0]) + str[1..].ToLowerInvariant();
            }
            return str;
        }
    }
}
