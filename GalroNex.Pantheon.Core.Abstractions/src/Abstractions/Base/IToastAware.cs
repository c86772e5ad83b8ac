/*
 * Describes a screen that can show and hide toasts and that holds an animated banner container.
 * OnToast returns the created ToastItem, and that item is the handle later passed to
 * HideWarningErrorMessage to dismiss that one toast.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Common.View;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface IToastAware
    {
        ToastItem OnToast(string title, string description, ToastType type, ToastOptions options = null);
        void HideWarningErrorMessage(ToastItem item);
        Task HideAllWarningErrorMessages();
        void HideSuccessMessage();

        #region - Properties -

        IToastContainer BannerToastContainer { get; set; }

        #endregion
    }

    /// <summary>
    /// Shows and removes itself with animation and carries settable dismiss and close commands.
    /// </summary>
    public interface IToastContainer
    {
        Task RemoveAnimatedAsync();
        Task ShowAnimatedAsync();

        #region - Properties -

        bool IsActive { get; }

        System.Windows.Input.ICommand DismissAutomaticallyCommand { get; set; }

        System.Windows.Input.ICommand CloseCommand { get; set; }

        #endregion
    }
}
