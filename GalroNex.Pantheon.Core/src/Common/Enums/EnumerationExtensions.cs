using System;

namespace GalroNex.Pantheon.Core.Common.Enums
{
    /// <summary>
    /// Reads a server string as the member of that name; null or an unknown name gives the enum's
    /// default.
    /// </summary>
    public static class EnumerationExtensions
    {
        public static T ToEnumeration<T>(this string value) where T : struct, Enum
            => Enum.TryParse(value, out T result) ? result : default;
    }
}
