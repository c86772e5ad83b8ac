/*
 * Application-wide toast API with error, warning, success and generic entry points. Error, Warning
 * and Toast return the ToastItem that HideWarningErrorMessage later takes. Success returns nothing
 * and is cleared with HideSuccessMessage. One Error overload takes the IToastAware screen to show
 * on.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Common.View;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface IToastService
    {
        ToastItem Error(IToastAware onToastAware, string title, string message);
        ToastItem Error(string title, string message);
        void Success(string title, string message);
        ToastItem Toast(string title, string message, ToastType type, ToastOptions options = null);
        ToastItem Warning(string title, string message);
        void HideWarningErrorMessage(ToastItem item);
        Task HideAllWarningErrorMessages();
        void HideSuccessMessage();
        Task ShowBannerToastAsync(ToastItem toastItem);
    }
}
