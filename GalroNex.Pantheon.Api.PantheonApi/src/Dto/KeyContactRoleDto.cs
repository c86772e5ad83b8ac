/*
 * Pairs a numeric key contact role identifier with its display name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto;

public sealed class KeyContactRoleDto
{
    public int Id { get; set; }

    public string? Name { get; set; }
}
