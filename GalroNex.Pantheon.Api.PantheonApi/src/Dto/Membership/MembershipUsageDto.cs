/*
 * Two integer usage counts, coworking and office, held in MembershipDto.UsageThisMonth.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class MembershipUsageDto
    {
        public int Coworking { get; set; }
        public int Office { get; set; }
    }
}
