/*
 * Toast kinds numbered implicitly 0 to 8, so Warning is the default; Information equals Info (4).
 */
namespace GalroNex.Pantheon.Models.Models.Common.View
{
    public enum ToastType
    {
        Warning,
        Success,
        Error,
        Conflict,
        Info,
        SurveyBanner,
        NoInternet,
        ProvisionalBookingBanner,
        Custom,
        Information = Info
    }
}
