/*
 * Survey banner choices; None is 0, so a value that is never set reads as None.
 */
namespace GalroNex.Pantheon.Models.Models.Survey
{
    public enum SurveyBannerAction
    {
        None,
        TakeSurvey,
        Dismiss
    }
}
