// An alert with one button, as the booking page's time checks show it.
namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public sealed class ButtonAlertArguments
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string AcceptButton { get; set; }

        /// <summary>
        /// Where the alert is shown (AlertFrame).
        /// </summary>
        public string Frame { get; set; }

        /// <summary>
        /// How the alert can be dismissed (PopupDismissMode).
        /// </summary>
        public string PopUpDismissMode { get; set; }
    }
}
