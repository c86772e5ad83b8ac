using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    internal static class FiscalStatusMapper
    {
        /// <summary>
        /// Matches the server string against the DTO enum member names, so renaming those members
        /// changes which strings are recognised. Matching is case-sensitive, and null or any
        /// unlisted name returns Unknown rather than failing.
        /// </summary>
        public static ExtendedDataControlType ToExtendedDataControlType(string name)
        {
            switch (name)
            {
                case nameof(ExtendedDataControlTypeDto.EWELCOMEMESSAGE):
                    return ExtendedDataControlType.Welcome;
                case nameof(ExtendedDataControlTypeDto.EMELDDIALOG):
                    return ExtendedDataControlType.JourneyDetailsDialog;
                case nameof(ExtendedDataControlTypeDto.EMELDSTANDALONE):
                    return ExtendedDataControlType.JourneyDetailsCard;
                default:
                    return ExtendedDataControlType.Unknown;
            }
        }
    }
}
