
/*
 * Optional default, minimum and maximum head count, each null when no value is given.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreAvailabilitySearchNumberOfPeopleDto
    {
        public int? Default { get; set; }

        public int? Min { get; set; }

        public int? Max { get; set; }
    }
}
