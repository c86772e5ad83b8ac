/*
 * Converts an API map provider DTO into the domain MapProviderData, copying country name and IP
 * address and casting the provider value across; a null DTO yields null rather than an empty
 * object.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Maps;
using GalroNex.Pantheon.Models.Models.Maps;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class MapProviderMapper
    {
        public static MapProviderData ToMapProviderData(this MapProviderDataDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new MapProviderData
            {
                CountryName = dto.CountryName,
                IpAddress = dto.IpAddress,
                Provider = (global::GalroNex.Pantheon.Models.Models.Maps.MapProvider)dto.Provider,
            };
        }
    }
}
