/*
 * Carries a banner action for a survey, paired with that survey's identifier.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Models.Models.Survey
{
    public sealed class SurveyActionRequestModel
    {
        public SurveyBannerAction BannerAction { get; set; }

        public string SurveyId { get; set; }
    }
}
