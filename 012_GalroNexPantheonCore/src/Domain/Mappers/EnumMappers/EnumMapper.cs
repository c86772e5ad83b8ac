using System;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps a value to the member of the same name (case-insensitive) in another enum, for the
    /// transfer and app enums that share their member names.
    /// </summary>
    internal static class EnumMapper
    {
        public static TTarget ByName<TTarget>(Enum value, TTarget fallback) where TTarget : struct, Enum
            => value is not null && Enum.TryParse(value.ToString(), true, out TTarget result) && Enum.IsDefined(typeof(TTarget), result)
                ? result
                : fallback;

        public static TTarget ByName<TTarget>(string name, TTarget fallback) where TTarget : struct, Enum
            => !string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out TTarget result) && Enum.IsDefined(typeof(TTarget), result)
                ? result
                : fallback;
    }
}
