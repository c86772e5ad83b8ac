/*
 * Renames an HTML tag in both opening and closing forms and keeps its attributes; with "ul" and
 * "ULC", "</ul>" becomes "</ULC>".
 */
using System.Text.RegularExpressions;

namespace GalroNex.Pantheon.Droid.Utils
{
    public static class StringExtensions
    {
        public static string ReplaceTag(this string html, string oldTagRegex, string newTag)
        {
            return Regex.Replace(html, @"(<\s*\/?\s*)" + oldTagRegex + @"((\s+[\w\-\,\.\(\)\=\""\:\;]*)*>)", @"$1" + newTag + "$2");
        }
    }
}
