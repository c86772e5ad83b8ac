/*
 * Wraps the PIN from a printer PIN DTO in a WorldKeyPin model and returns null when no DTO is
 * given.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Models.Models.QuickAccess;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class WorldKeyPinMapper
    {
        public static WorldKeyPin ToWorldKeyPin(this PrinterPinDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new WorldKeyPin
            {
                Pin = dto.Pin
            };
        }
    }
}
