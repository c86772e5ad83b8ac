/*
 * Relation names for REST links in call log data: Self (0) and DescriberBy (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public enum RestLinkRelDto
    {
        Self,
        DescriberBy
    }
}
