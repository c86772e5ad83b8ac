/*
 * Membership programme label with a string id, a description and a nullable customer type id.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class MembershipProgrammeLabelDto
{
    public string Id { get; set; }

    public string Description { get; set; }

    public int? CustomerTypeId { get; set; }
}
