/*
 * Copies each key of a NameValueCollection into a new string dictionary.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class DictionaryConversionExtensions
    {
        public static Dictionary<string, string> ToDictionary(this NameValueCollection owner)
        {
            var result = new Dictionary<string, string>();
            foreach (var key in owner.AllKeys)
            {
                // The indexer joins all values of a key with commas, so multi-value entries become
                // one string.
                result.Add(key, owner[key]);
            }

            return result;
        }
    }
}
