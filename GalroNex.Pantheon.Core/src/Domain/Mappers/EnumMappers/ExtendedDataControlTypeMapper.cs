/*
 * Converts a control-type name into the ExtendedDataControlType enum by exact, case-sensitive
 * string match.
 */
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Domain.Mappers.EnumMappers
{
    internal static class ExtendedDataControlTypeMapper
    {
        public static ExtendedDataControlType ToExtendedDataControlTypeEnum(string extendedDataControlType)
        {
            switch (extendedDataControlType)
            {
                case "TextBox":
                    return ExtendedDataControlType.TextBox;
                case "Suggest":
                    return ExtendedDataControlType.Suggest;
                case "DropDownList":
                    return ExtendedDataControlType.DropDownList;
                // Any other string, including null or a different letter case, maps to Undefined
                // instead of throwing.
                default:
                    return ExtendedDataControlType.Undefined;
            }
        }
    }
}
