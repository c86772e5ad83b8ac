/*
 * Maps a file name's extension to a MIME type using a case-insensitive table, with
 * application/octet-stream as the fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Resources;

namespace GalroNex.Pantheon.Core.Extensions.Extensions
{
    public static class MimeTypeExtensions
    {
        public static string ToMimeType(this string fileNameWithExtension)
        {
            var fileExtension = Path.GetExtension(fileNameWithExtension);

            // Path.GetExtension keeps the leading dot. A null file name yields a null key, which
            // makes TryGetValue throw.
            if (_mappings.TryGetValue(fileExtension, out var mimeType))
            {
                return mimeType;
            }

            return "application/octet-stream";
        }

        /// <summary>
        /// The first two extensions share one MIME type. The table is built once, when the class is
        /// first used, by calling the LazyStrings accessors.
        /// </summary>
        private static readonly IDictionary<string, string> _mappings = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
            { LazyStrings.FirstExtensionKey(), LazyStrings.FirstMimeType() },
            { LazyStrings.SecondExtensionKey(), LazyStrings.FirstMimeType() },
            { LazyStrings.ThirdExtensionKey(), LazyStrings.ThirdMimeType() },
            { LazyStrings.FourthExtensionKey(), LazyStrings.FourthMimeType() }
        };
    }
}
