/*
 * Duration bands with a gap: 1, then 12 to 16. The value 0 matches no member.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public enum BookingDurationTypeDto
    {
        LessThanAMonth = 1,
        UpToAYear = 12,
        MoreThanAYear = 13,
        Hourly = 14,
        Daily = 15,
        Weekly = 16
    }
}
