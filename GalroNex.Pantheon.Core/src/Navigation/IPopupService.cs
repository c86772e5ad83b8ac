/*
 * Contract for popups driven by popup view models. A popup can be shown, shown while awaiting a
 * typed result, or presented with an Action returned. The active result popup, the active
 * presenter popup or all popups can be dismissed.
 */
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IPopupService
    {
        Task ShowPopup<TPopupViewModel>(INavigationParameters parameters) where TPopupViewModel : IPopupViewModel;

        /// <summary>
        /// The IPopupViewModel&lt;TResult&gt; constraint ties TResult to the view model's typed
        /// Result task.
        /// </summary>
        Task<TResult> ShowPopupWithResult<TPopupViewModel, TResult>(INavigationParameters parameters) where TPopupViewModel : IPopupViewModel<TResult>;

        Task<Action> PresentPopup<TPopupViewModel>(INavigationParameters navigationParameters) where TPopupViewModel : IPopupViewModel;

        void DismissActiveResultPopup();

        Task DismissActivePresenterPopup();

        Task DismissAllPopups();

        IPopupViewModel ActiveResultPopup { get; }

        IPopupViewModel ActivePresenterPopup { get; }
    }
}
