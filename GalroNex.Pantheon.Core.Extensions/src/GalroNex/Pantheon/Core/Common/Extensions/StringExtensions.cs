/*
 * Holds independent string helpers: two ways of filling {key} placeholders, taking the text
 * between two markers, lowering the first letter, null checks, case-aware search, nullable double
 * formatting, URL query lookup and unique string generation. Only the brace constants are shared,
 * by both Interpolate overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    /// <summary>
    /// String extensions.
    /// </summary>
    public static class StringExtensions
    {
        const string KEY_START = "{";
        const string KEY_END = "}";

        /// <summary>
        /// Replaces Xamarin style keys, eg. {key}, with values from the supplied dictionary
        /// </summary>
        /// <returns>The string containing the replacements</returns>
        /// <param name="translation">The base string</param>
        /// <param name="values">Dictionary of replacement values</param>
        public static string Interpolate(this string translation, Dictionary<string, string> values)
        {
            foreach (var value in values)
            {
                // Replacements run in sequence, so a value that contains another {key} can be
                // replaced by a later pass; a null translation stays null.
                translation = translation?.Replace($"{KEY_START}{value.Key}{KEY_END}", value.Value);
            }
            return translation;
        }

        public static string Interpolate(this string translation, string keyStart, string keyEnd, string value)
        {
            keyStart = keyStart.Replace(KEY_START, string.Empty).Replace(KEY_END, string.Empty);
            keyEnd = keyEnd.Replace(KEY_START, string.Empty).Replace(KEY_END, string.Empty);

            // With markers "from" and "to" the pattern is {from.*to}, and the greedy .* reaches
            // the last to} on the line.
            string regExp = $@"{KEY_START}{keyStart}.*{keyEnd}{KEY_END}";

            translation = Regex.Replace(translation, regExp, value);

            return translation;
        }

        public static string GetInterpolation(this string translation, string keyStart, string keyEnd)
        {
            // For example, "a[b]c" with "[" and "]": the part after the first "[" is "b]c", and
            // cutting it at "]" gives "b".
            return translation.Contains(keyStart) && translation.Contains(keyEnd)
                ? translation.Split(new string[] { keyStart }, StringSplitOptions.None)[1].Split(new string[] { keyEnd }, StringSplitOptions.None)[0]
                : string.Empty;
        }


        public static string ToCamelCase(this string str)
        {
        #pragma warning disable CS8603 // Possible null reference return.
            // Strings of one character or fewer come back unchanged, so "A" stays "A" while
            // "FooBar" becomes "fooBar".
            if (!string.IsNullOrEmpty(str) && str.Length > 1)
        #pragma warning restore CS8603 // Possible null reference return.
                return char.ToLowerInvariant(str[0]) + str.Substring(1);
        #pragma warning disable CS8603 // Possible null reference return.
            return str;
        #pragma warning restore CS8603 // Possible null reference return.
        }

        public static bool IsValid(this string s) => !string.IsNullOrEmpty(s);

        public static string IfNullReturnEmpty(this string s) => s ?? String.Empty;

        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source yields null >= 0, which is false.
            return source?.IndexOf(toCheck, comp) >= 0;
        }

        public static string ToString(this double? value, IFormatProvider provider)
        {
            if (value.HasValue)
                return value.Value.ToString(provider);

        #pragma warning disable CS8603 // Possible null reference return.
            // Nullable ToString returns an empty string when there is no value.
            return value.ToString();
        #pragma warning restore CS8603 // Possible null reference return.
        }

        public static string GetUrlParamFromString(this string s, string paramKey)
        {
            // Throws for relative or malformed input; Get returns null for a missing key.
            var uri = new Uri(s);
            var query = HttpUtility.ParseQueryString(uri.Query);

            return query.Get(paramKey);
        }

        /// <summary>
        /// The GUID gives the uniqueness; the suffix is today's local date as ddMMyyyy.
        /// </summary>
        public static string GenerateUniqueString() 
            => $"{Guid.NewGuid()}-{DateTime.Today:ddMMyyyy}";
    }
}
