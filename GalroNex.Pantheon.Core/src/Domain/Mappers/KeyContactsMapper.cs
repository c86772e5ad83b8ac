/*
 * Turns key contact role DTOs into domain roles, copying only Id and Name. A null input gives an
 * empty sequence; otherwise the result is a fully built list.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using System.Collections.Generic;
    using System.Linq;

    public static class KeyContactsMapper
    {
        public static IEnumerable<KeyContactRole> ToKeyContactRoles(this IEnumerable<KeyContactRoleDto> dtos)
        {
            return dtos is null
                ? Enumerable.Empty<KeyContactRole>()
                : dtos.Select(a => new KeyContactRole { Id = a.Id, Name = a.Name }).ToList();
        }
    }
}
