/*
 * Shows and hides one tooltip per ITooltipAware parent; a second toggle while a tooltip is shown
 * hides it rather than showing another. The first toggle creates a full-size container that hides
 * the tooltip when tapped. Show measures the tooltip and places it above the associated view when
 * it doesn't fit below and there is room above or the view sits in the lower half. Otherwise it
 * places the tooltip below, clamping its height if needed. It records the associated view for Hide
 * to use.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Utils
{
    public static class TooltipHelper
    {
        /// <summary>
        /// Reserved for the arrow: added to the measured height when checking fit, and subtracted
        /// whenever a height must be clamped.
        /// </summary>
        private const double TooltipArrowHeight = 15d;

        /// <summary>
        /// Shared by every parent, so while one hide runs, a nested hide from any parent returns at
        /// once.
        /// </summary>
        private static bool _isHiding;

        public static void ToggleTooltip(ITooltipAware parent, View associatedObject, string text, ImageSource icon = null,
            ImageSource toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0)
        {
            if (parent.TooltipContainer == null)
            {
                InitializeTooltipContainer(parent);
            }

            // An existing tooltip is hidden and nothing new is shown, even when a different
            // associated view was passed.
            if (parent.DisplayedTooltip != null)
            {
                HideTooltip(parent);
                return;
            }
                
            ShowTooltip(parent, associatedObject, text, icon, toggledIcon, horizontalOptions, iconRotation);
        }

        public static void ToggleTooltipWithTrailingContent(ITooltipAware parent, View associatedObject,
            View trailingContent, ImageSource icon = null, ImageSource toggledIcon = null, LayoutOptions horizontalOptions = default,
            double iconRotation = 0)
        {
            if (parent.TooltipContainer == null)
            {
                InitializeTooltipContainer(parent);
            }

            if (parent.DisplayedTooltip != null)
            {
                HideTooltip(parent);
                return;
            }

            ShowTooltipWithTrailingContent(parent, associatedObject, trailingContent, icon, toggledIcon, horizontalOptions, iconRotation);
        }
        
        private static void InitializeTooltipContainer(ITooltipAware parent)
        {
            // The container fills the parent and takes input, so taps on its empty space reach the
            // hide gesture added below.
            parent.TooltipContainer = new StackLayout
            {
                InputTransparent = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var gesture = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1,
                Command = new Command(() => HideTooltip(parent))
            };
            parent.TooltipContainer.GestureRecognizers.Add(gesture);
        }

        private static void ShowTooltip(ITooltipAware parent, View associatedObject, string text,
            ImageSource icon = null, ImageSource toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0)
        {
            // A text-only tooltip ignores input, so taps on it pass through toward the container
            // and its hide gesture.
            parent.DisplayedTooltip = new ToolTip
            {
                InputTransparent = true,
                Text = text,
                IconImageSource = icon,
                TextHorizontalOptions = horizontalOptions,
                ToggledIconImageSource = toggledIcon,
                IconRotation = iconRotation
            };

            Show(parent, associatedObject, parent.DisplayedTooltip as ToolTip);
        }

        private static void ShowTooltipWithTrailingContent(ITooltipAware parent, View associatedObject,
            View trailingContent, ImageSource icon = null, ImageSource toggledIcon = null, LayoutOptions horizontalOptions = default, double iconRotation = 0)
        {
            // This tooltip takes input, so taps land on the trailing content instead of passing
            // through to the container.
            parent.DisplayedTooltip = new ToolTip
            {
                InputTransparent = false,
                TrailingContent = trailingContent,
                IconImageSource = icon,
                Text = string.Empty,
                TextHorizontalOptions = horizontalOptions,
                ToggledIconImageSource = toggledIcon,
                IconRotation = iconRotation
            };

            Show(parent, associatedObject, parent.DisplayedTooltip as ToolTip);
        }

        private static void Show(ITooltipAware parent, View associatedObject, ToolTip toolTip)
        {
            var displayedTooltipContainerParent = parent as VisualElement;
            parent.TooltipContainer.IsVisible = true;

            var navigationTopLimitPosition = 0d;
            var navigationBottomLimitPosition = 0d;

            // The nav bar's Y reduces the usable height, and its height shifts the computed top of
            // the associated view.
            var navigationBar = parent.GetNavigationBar();

            if (navigationBar != null)
            {
                navigationTopLimitPosition = navigationBar.Y;
                navigationBottomLimitPosition = navigationBar.Height;
            }

            //For platform nav bar positioning
            (parent.TooltipContainer.Parent as ContentView).InputTransparent = false;
            
            var yPositionInRelationToTooltipParent =
                associatedObject.YPositionInRelationTo(parent as VisualElement);

            // The child is added on the main thread without waiting; the measure below uses the
            // parent's current size as constraints.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                parent.TooltipContainer.Children.Add(toolTip);
            });
            
            var toolTipSizeRequest = toolTip.Measure(displayedTooltipContainerParent.Width, displayedTooltipContainerParent.Height);
            
            var tooltipContainerParentHeight = displayedTooltipContainerParent.Height - navigationTopLimitPosition;
            var tooltipPositionTop = yPositionInRelationToTooltipParent + navigationBottomLimitPosition;
            // For example, parent height 800, nav Y 0, view Y 500, nav height 60 and view height
            // 40 leave 800 − 560 − 40 = 200 below.
            var maxSpaceDown = tooltipContainerParentHeight - tooltipPositionTop - associatedObject.Height;
            var tooltipTotalHeight = toolTipSizeRequest.Request.Height + TooltipArrowHeight;

            // Continuing the example, a 250-high request needs 265 with the arrow, which exceeds
            // 200; since 560 > 265, the tooltip opens upward.
            if (tooltipTotalHeight > maxSpaceDown &&
                (tooltipPositionTop > tooltipTotalHeight || tooltipPositionTop > tooltipContainerParentHeight / 2))
            {
                var tooltipHeightRequest = toolTipSizeRequest.Request.Height;

                // This case is reached only when the view is in the lower half but the tooltip
                // doesn't fit above, so the height is cut to the space above minus the arrow.
                if (tooltipPositionTop < tooltipTotalHeight)
                {
                    tooltipHeightRequest = tooltipPositionTop - TooltipArrowHeight;
                    toolTip.VerticalOptions = LayoutOptions.Start;
                    toolTip.HeightRequest = tooltipHeightRequest;
                }

                // The top placement starts at the view's Y minus the tooltip height, and passes
                // the measured width with the possibly clamped height.
                toolTip.ShowTooltip(associatedObject, TooltipOrientation.Top,
                    new Point(0, yPositionInRelationToTooltipParent - tooltipHeightRequest),
                    new Point(toolTipSizeRequest.Request.Width, tooltipHeightRequest));
            }
            else
            {
                if (maxSpaceDown < tooltipTotalHeight)
                {
                    //We don't have enough space on screen for the tooltip so we have to fix the heightRequest of the tooltip manually
                    toolTip.VerticalOptions = LayoutOptions.Start;
                    // For example, 200 available below and 265 needed gives a height request of
                    // 185.
                    toolTip.HeightRequest = maxSpaceDown - TooltipArrowHeight;
                }

                toolTip.ShowTooltip(associatedObject, TooltipOrientation.Bottom,
                    new Point(0, yPositionInRelationToTooltipParent));
            }

            // Stored so HideTooltip can pass the same view to the tooltip's own hide call.
            parent.DisplayedTooltipAssociatedObject = associatedObject;
        }

        internal static void HideTooltip(ITooltipAware parent)
        {
            if (_isHiding)
            {
                return;
            }
            _isHiding = true;

            //For platform nav bar positioning
            (parent.TooltipContainer.Parent as ContentView).InputTransparent = true;

            // The tooltip's own hide runs before the container is hidden and the tooltip is
            // detached from it.
            parent.DisplayedTooltip.HideTooltip(parent.DisplayedTooltipAssociatedObject);

            parent.TooltipContainer.IsVisible = false;

            //We have to remove the tooltip from the parent child collection otherwise we will reuse a tooltip disposed
            parent.TooltipContainer.Children.Remove(parent.DisplayedTooltip as ToolTip);

            // Clearing both references makes the next toggle show a fresh tooltip instead of
            // hiding.
            parent.DisplayedTooltip = null;
            parent.DisplayedTooltipAssociatedObject = null;

            _isHiding = false;
        }
    }
}
