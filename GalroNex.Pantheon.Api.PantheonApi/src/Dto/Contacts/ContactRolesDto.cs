/*
 * Same two members as ContactRoleDto: an account id and its centre roles.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

using JetBrains.Annotations;
using Centres;

public sealed class ContactRolesDto
{
    public string AccountId { get; set; }

    public IEnumerable<CentreRoleDto> Centres { get; set; }
}
