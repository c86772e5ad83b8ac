/*
 * Applies toast options to a toast view and can close the toast when the user taps outside it.
 * Each instance holds either a content page or a popup page, and the touch effect is attached to
 * that page. Each touch is tested against the toast container's on-screen bounds. A touch outside
 * starts the container's removal and detaches the effect.
 */
using System;
using System.Linq;
using DryIoc;
using Rg.Plugins.Popup.Pages;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Utils
{
    public sealed class ToastHelper
    {
        private readonly ContentPage _contentPage;
        private readonly PopupPage _popupPage;
        private readonly Grid _toastContainer;
        private readonly IViewPositionService _viewPositionService;

        #region Constructors

        /// <summary>
        /// Only one of the two page fields is set per instance; the null-conditional calls below
        /// rely on the other staying null.
        /// </summary>
        public ToastHelper(ContentPage page, Grid toastContainer) : this(toastContainer)
        {
            _contentPage = page;
        }
        
        public ToastHelper(PopupPage page, Grid toastContainer) : this(toastContainer)
        {
            _popupPage = page;
        }

        private ToastHelper(Grid toastContainer)
        {
            _toastContainer = toastContainer;
            
            // The scope is disposed at the end of the block, but the resolved service reference is
            // kept for later hit tests.
            using (var scope = AppContainer.Instance.OpenScope())
            {
                _viewPositionService = scope.Resolve<IViewPositionService>();
            }
        }

        #endregion

        /// <summary>
        /// Only options that carry a value override the view's defaults, except top arrow
        /// visibility, which is always assigned; the icon and close-button sizes are cast to int.
        /// </summary>
        public void ConfigureToastWithOptions(ToastOptions options, ToastView toastView)
        {
            toastView.IsTopArrowVisible = options.ShowTopArrow;

            if (options.ContentColor.HasValue)
            {
                toastView.CustomContentColor = options.ContentColor.Value;
            }

            if (options.BackgroundColor.HasValue)
            {
                toastView.CustomBackgroundColor = options.BackgroundColor.Value;
            }

            if (options.IconCode != null)
            {
                toastView.CustomIcon = options.IconCode;
            }

            if (options.IconSize.HasValue)
            {
                toastView.CustomIconSize = (int)options.IconSize.Value;
            }

            if (options.CloseButtonSize.HasValue)
            {
                toastView.CustomCloseButtonSize = (int)options.CloseButtonSize.Value;
            }

            if (options.CloseButtonPosition.HasValue)
            {
                toastView.CustomCloseButtonPosition = options.CloseButtonPosition.Value;
            }

            if (options.TopOffset.HasValue)
            {
                // The top offset replaces the whole margin, so any left, right or bottom margin is
                // cleared.
                toastView.Margin = new Thickness(0, options.TopOffset.Value, 0, 0);
            }

            AddTouchEffect(options.CloseOnTapOutside);
        }

        public void RemoveTouchEffect()
        {
            var page = ((Element)_contentPage ?? _popupPage);

            // Only the first TouchTrackingEffect on the page is detached; if none is attached, the
            // call does nothing.
            if (!(page.Effects.FirstOrDefault(w => w is TouchTrackingEffect) is TouchTrackingEffect effect))
            {
                return;
            }

            effect.TouchAction -= TouchEffect_TouchAction;
            _contentPage?.Effects.Remove(effect);
            _popupPage?.Effects.Remove(effect);
        }

        #region Focus

        private void AddTouchEffect(bool canCloseOnTapOutside)
        {
            // With tap-outside closing off, no effect is attached and touches are never checked.
            if (!canCloseOnTapOutside)
            {
                return;
            }

            var effect = new TouchTrackingEffect();
            effect.TouchAction += TouchEffect_TouchAction;
            _contentPage?.Effects.Add(effect);
            _popupPage?.Effects.Add(effect);
        }

        private void TouchEffect_TouchAction(object sender, TouchActionEventArgs args)
        {
            if (_toastContainer == null)
            {
                return;
            }

            var location = _viewPositionService.GetLocationOnScreen(_toastContainer);
            // For example, a container at screen (0,300) sized 360×120 covers y 300 to 420, so a
            // touch at (50,400) falls inside and is ignored.
            var boundRect = new Rect(location, new Size(_toastContainer.Width, _toastContainer.Height));

            var touchLocation = args.Location;

            if (boundRect.Contains(touchLocation))
            {
                return;
            }

            // The removal animation is started without being awaited, and the effect is detached
            // so later touches are not handled.
            _toastContainer.RemoveWithAnimationAsync();
            RemoveTouchEffect();
        }

        #endregion
    }
}
