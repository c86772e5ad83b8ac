using GalroNex.Pantheon.Core.Domain.Mappers.EnumMappers;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class ExtendedDataControlTypeExtensions
    {
        /// <summary>
        /// The server's control type name as ExtendedDataControlTypeMapper reads it.
        /// </summary>
        public static ExtendedDataControlType ToEnum(this string extendedDataControlType)
            => ExtendedDataControlTypeMapper.ToExtendedDataControlTypeEnum(extendedDataControlType);
    }
}
