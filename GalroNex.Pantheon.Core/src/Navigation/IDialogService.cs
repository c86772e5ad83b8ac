using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    /// <summary>
    /// Thin async wrappers over alerts and action sheets so view models can await the user's
    /// choice.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// Completes with true when the accept button is chosen.
        /// </summary>
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);

        Task DisplayAlertAsync(string title, string message, string cancelButton);

        /// <summary>
        /// Completes with the caption of the chosen button.
        /// </summary>
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);

        Task DisplayActionSheetAsync(string title, params IActionSheetButton[] buttons);

        /// <summary>
        /// The booking page's names: an alert with one button, awaited or shown and left.
        /// </summary>
        Task ShowAlertAsync(string title, string message, string acceptButton);

        void ShowButtonAlert(ViewModels.Search.ButtonAlertArguments alert);
    }
}
