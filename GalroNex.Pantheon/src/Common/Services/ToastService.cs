/*
 * Routes toast, banner and hide requests to the page tracker's current popup when one is open, and
 * otherwise to its current page. Every public method repeats this check on each call, so the
 * target can change from one call to the next. Banner toasts add a further step. A banner is shown
 * only when the target has no active banner, and auto-dismissal then runs in the background after
 * the item's own delay. That background step holds the target only through a weak reference.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Common.Services
{
    public sealed class ToastService : IToastService
    {
        /// <summary>
        /// Five seconds, expressed in milliseconds.
        /// </summary>
        public static readonly TimeSpan DefaultDismissTimer = TimeSpan.FromMilliseconds(5000);
        private readonly IPageTracker _pageTracker;
        private readonly ITaskDelayer _taskDelayer;

        public ToastService(IPageTracker pageTracker, ITaskDelayer taskDelayer)
        {
            _pageTracker = pageTracker;
            _taskDelayer = taskDelayer;
        }

        /// <summary>
        /// Bypasses the page tracker and hands the error straight to the given target; a null
        /// target yields null instead of a toast.
        /// </summary>
        public ToastItem Error(IToastAware onToastAware, string title, string message)
        {
            return onToastAware?.OnToast(title, message, ToastType.Error);
        }

        public ToastItem Error(string title, string message)
        {
            // An open popup takes precedence over the current page; the same popup-first check is
            // used by each method below.
            if (_pageTracker.CurrentPopup != null)
                return _pageTracker.CurrentPopup.ShowError(title, message);
            return _pageTracker.CurrentPage.ShowError(title, message);
        }

        public void Success(string title, string message)
        {
            if (_pageTracker.CurrentPopup != null)
            {
                _pageTracker.CurrentPopup.ShowSuccess(title, message);
                return;
            }

            _pageTracker.CurrentPage.ShowSuccess(title, message);
        }

        public ToastItem Toast(string title, string message, ToastType type, ToastOptions options = null)
        {
            if (_pageTracker.CurrentPopup != null)
                return _pageTracker.CurrentPopup.ShowToast(title, message, type, options);
            return _pageTracker.CurrentPage.ShowToast(title, message, type, options);
        }

        public ToastItem Warning(string title, string message)
        {
            if (_pageTracker.CurrentPopup != null)
                return _pageTracker.CurrentPopup.ShowWarning(title, message);
            return _pageTracker.CurrentPage.ShowWarning(title, message);
        }

        public async Task HideAllWarningErrorMessages()
        {
            if (_pageTracker.CurrentPopup != null)
            {
                await _pageTracker.CurrentPopup.HideAllWarningErrorMessages();
                return;
            }

            await _pageTracker.CurrentPage.HideAllWarningErrorMessages();
        }

        public void HideWarningErrorMessage(ToastItem item)
        {
            if (_pageTracker.CurrentPopup != null)
            {
                _pageTracker.CurrentPopup.HideWarningErrorMessage(item);
                return;
            }

            _pageTracker.CurrentPage.HideWarningErrorMessage(item);
        }

        public void HideSuccessMessage()
        {
            if (_pageTracker.CurrentPopup != null)
            {
                _pageTracker.CurrentPopup.HideSuccessMessage();
                return;
            }

            _pageTracker.CurrentPage.HideSuccessMessage();
        }

        public async Task ShowBannerToastAsync(ToastItem toastItem)
        {
            // Chooses the target with the same popup-over-page rule and treats either one as
            // IToastAware.
            var toastAware = _pageTracker.CurrentPopup != null
                ? (IToastAware) _pageTracker.CurrentPopup
                : (IToastAware) _pageTracker.CurrentPage;

            // A weak reference lets the delayed dismissal skip its work if the target has been
            // collected, instead of keeping it reachable for the whole delay.
            var toastAwareRef = new WeakReference<IToastAware>(toastAware);

            // Equivalent to "no container, or container not active": while a banner is active the
            // new toast is dropped without being queued.
            if (toastAware.BannerToastContainer != null && !toastAware.BannerToastContainer.IsActive
                                                   || toastAware.BannerToastContainer == null)
            {
                await toastAware.ShowBannerToastAsync(toastItem);

                // Started without awaiting, so this method returns once the banner is shown rather
                // than after the dismissal delay.
                HandleAutoDismissalAsync(toastAwareRef, toastItem).FireAndForgetSafeAsync();
            }
        }

        private async Task HandleAutoDismissalAsync(WeakReference<IToastAware> toastAwareRef, ToastItem toastItem)
        {
            // Toasts that do not dismiss automatically stay until closed by other means.
            if (toastItem.ShouldDismissAutomatically)
            {
                // AutoDismissInterval is read as seconds: a value of 5 waits five seconds through
                // the injected delayer.
                await _taskDelayer.Delay(TimeSpan.FromSeconds(toastItem.AutoDismissInterval));

                if (toastAwareRef.TryGetTarget(out var toastAware))
                {
                    var toastContainer = toastAware.BannerToastContainer;
                    // Rechecked after the delay because the banner may have been closed during the
                    // wait; an inactive container is left alone.
                    if (toastContainer != null && toastContainer.IsActive)
                    {
                        // Runs the automatic-dismiss command first, then the close command with
                        // the container itself as its parameter.
                        toastContainer.DismissAutomaticallyCommand.SafeExecute();
                        toastContainer.CloseCommand.SafeExecute(toastContainer);
                    }
                }
            }
        }
    }
}
