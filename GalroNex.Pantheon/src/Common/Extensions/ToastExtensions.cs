using System.Threading.Tasks;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Extensions
{
    /// <summary>
    /// Shows and hides toasts on a page or popup that can show them (IToastAware); on any other
    /// page they do nothing.
    /// </summary>
    public static class ToastExtensions
    {
        public static ToastItem ShowError(this Page page, string title, string message) =>
            page.ShowToast(title, message, ToastType.Error);

        public static ToastItem ShowWarning(this Page page, string title, string message) =>
            page.ShowToast(title, message, ToastType.Warning);

        public static ToastItem ShowSuccess(this Page page, string title, string message) =>
            page.ShowToast(title, message, ToastType.Success);

        public static ToastItem ShowToast(this Page page, string title, string message, ToastType type, ToastOptions options = null) =>
            (page as IToastAware)?.OnToast(title, message, type, options);

        public static Task HideAllWarningErrorMessages(this Page page) =>
            (page as IToastAware)?.HideAllWarningErrorMessages() ?? Task.CompletedTask;

        public static void HideWarningErrorMessage(this Page page, ToastItem item) =>
            (page as IToastAware)?.HideWarningErrorMessage(item);

        public static void HideSuccessMessage(this Page page) =>
            (page as IToastAware)?.HideSuccessMessage();

        /// <summary>
        /// Shows the item as the banner toast of the page or popup.
        /// </summary>
        public static async Task ShowBannerToastAsync(this IToastAware toastAware, ToastItem item)
        {
            var banner = new ToastView
            {
                Title = item.Title,
                Description = item.Message,
                Type = item.Type,
                LinkableMessage = item.LinkableMessage,
                LinkCommand = item.LinkCommand,
                LinkPatternStart = item.LinkPatternStart,
                LinkPatternEnd = item.LinkPatternEnd,
                ShowCloseIcon = item.ShowCloseIcon,
                ShouldDismissAutomatically = item.ShouldDismissAutomatically,
                AutoDismissInterval = item.AutoDismissInterval,
                CloseCommand = item.CloseCommand,
                UserCloseCommand = item.UserCloseCommand,
                DismissAutomaticallyCommand = item.DismissAutomaticallyCommand
            };

            toastAware.BannerToastContainer = banner;

            await banner.ShowAnimatedAsync();
        }
    }
}
