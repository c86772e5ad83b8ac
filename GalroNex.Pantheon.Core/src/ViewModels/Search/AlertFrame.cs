// Keys used by MakeBookingPageViewModel: where a button alert is shown.
namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by MakeBookingPageViewModel: where a button alert is shown.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class AlertFrame
    {
        public const string PopupPage = nameof(PopupPage);
    }
}
