/*
 * Turns taps on the attached view into tooltip toggles. On attach it adds a tap recognizer whose
 * command runs Toggle, and on detach it removes that same recognizer. Toggle picks the host, which
 * is the bound TooltipAware or else the nearest ITooltipAware found by walking Parent links. It
 * also picks the content, which is TrailingContent or Text, and forwards the anchor, the icons, a
 * layout option and the rotation. The bindable properties only hold values that are read at tap
 * time, and no property-changed callbacks react to them.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;

using BindableProperty = Xamarin.Forms.BindableProperty;

namespace GalroNex.Pantheon.Common.Behaviors
{
    /// <summary>
    /// Makes the attached view tappable. Each tap shows or hides a tooltip through an ITooltipAware
    /// host, which is either bound explicitly or found among the view's ancestors.
    /// </summary>
    public sealed class TooltipBehavior : BindableBehaviorBase<View>
    {
        /// <summary>
        /// No default value is given, so this is null until bound, and Toggle then falls back to
        /// the ancestor search.
        /// </summary>
        public static readonly BindableProperty TooltipAwareProperty =
            BindableProperty.Create(
                nameof(TooltipAware),
                typeof(ITooltipAware),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Has no default, so Toggle passes null as the text unless it is set.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(
                nameof(Text),
                typeof(string),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Passed on every toggle exactly as held, null included, together with the toggled
        /// variant.
        /// </summary>
        public static readonly BindableProperty IconImageSourceProperty =
            BindableProperty.Create(
                nameof(IconImageSource),
                typeof(ImageSource),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ToggledIconImageSourceProperty =
            BindableProperty.Create(
                nameof(ToggledIconImageSource),
                typeof(ImageSource),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Used only as the anchor argument. It gets no recognizer of its own, so tapping it does
        /// nothing unless it is also the attached view.
        /// </summary>
        public static readonly BindableProperty TooltipSourceViewProperty =
            BindableProperty.Create(
                nameof(TooltipSourceView),
                typeof(View),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Any non-null value switches both host paths to ToggleTooltipWithTrailingContent, and
        /// Text is then not passed at all.
        /// </summary>
        public static readonly BindableProperty TrailingContentProperty =
            BindableProperty.Create(
                nameof(TrailingContent),
                typeof(View),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to Fill.
        /// </summary>
        public static readonly BindableProperty TextHorizontalOptionsProperty =
            BindableProperty.Create(
                nameof(TextHorizontalOptions),
                typeof(LayoutOptions),
                typeof(TooltipBehavior),
                LayoutOptions.Fill,
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to 0 and is passed unchanged with every toggle.
        /// </summary>
        public static readonly BindableProperty IconRotationProperty =
            BindableProperty.Create(
                nameof(IconRotation),
                typeof(double),
                typeof(TooltipBehavior),
                defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Null before the first attach. It is assigned on each attach and read on detach.
        /// </summary>
        private IGestureRecognizer _gestureRecognizer;

        public ITooltipAware TooltipAware
        {
            // The as cast yields null for a missing value, which sends Toggle into the ancestor
            // search.
            get => GetValue(TooltipAwareProperty) as ITooltipAware;
            set => SetValue(TooltipAwareProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public LayoutOptions TextHorizontalOptions
        {
            get => (LayoutOptions)GetValue(TextHorizontalOptionsProperty);
            set => SetValue(TextHorizontalOptionsProperty, value);
        }

        public ImageSource IconImageSource
        {
            get => (ImageSource)GetValue(IconImageSourceProperty);
            set => SetValue(IconImageSourceProperty, value);
        }

        public ImageSource ToggledIconImageSource
        {
            get => (ImageSource)GetValue(ToggledIconImageSourceProperty);
            set => SetValue(ToggledIconImageSourceProperty, value);
        }

        public View TooltipSourceView
        {
            get => (View)GetValue(TooltipSourceViewProperty);
            set => SetValue(TooltipSourceViewProperty, value);
        }

        public View TrailingContent
        {
            get => (View)GetValue(TrailingContentProperty);
            set => SetValue(TrailingContentProperty, value);
        }

        public double IconRotation
        {
            get => (double)GetValue(IconRotationProperty);
            set => SetValue(IconRotationProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            // Must run first, because AssociatedObject is used two lines below.
            base.OnAttachedTo(bindable);

            // The recognizer is stored so that this same instance can be removed on detach.
            _gestureRecognizer = new TapGestureRecognizer { Command = new Command(Toggle) };
            AssociatedObject.GestureRecognizers.Add(_gestureRecognizer);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);

            // Removing only the stored instance leaves any other recognizers on the view in place.
            bindable.GestureRecognizers.Remove(_gestureRecognizer);
        }

        /// <summary>
        /// Keeps no shown or hidden state itself. Each call hands the host the same arguments, so
        /// whether a tap shows or hides is up to the host.
        /// </summary>
        private void Toggle()
        {
            // Taps on a hidden view do nothing.
            if (!AssociatedObject.IsVisible)
            {
                return;
            }

            // The host is looked up again on every tap and is not cached, so moving the view under
            // a different ancestor between taps changes which host receives the call.
            if (TooltipAware == null)
            {
                // tooltipAware should be parent, search it in parrent hierarchy
                Element parent = AssociatedObject;
                // The search starts at the view itself, so the view can be its own host. If no
                // ancestor implements ITooltipAware, the tap has no effect.
                while (parent != null && !(parent is ITooltipAware))
                {
                    // For a view inside a Grid on a page that implements ITooltipAware, the loop
                    // visits the view, then the Grid, then stops at the page. If it passes the
                    // root, parent is null and the null-conditional calls below are skipped.
                    parent = parent.Parent;
                }

                // When TrailingContent is set it is shown instead of Text. The tooltip is anchored
                // to TooltipSourceView, or to the tapped view when that is unset.
                if (TrailingContent == null)
                {
                    (parent as ITooltipAware)?.ToggleTooltip(
                        TooltipSourceView ?? AssociatedObject,
                        Text,
                        IconImageSource,
                        ToggledIconImageSource,
                        default(LayoutOptions),
                        IconRotation);
                }
                else
                {
                    (parent as ITooltipAware)?.ToggleTooltipWithTrailingContent(
                        TooltipSourceView ?? AssociatedObject,
                        TrailingContent,
                        IconImageSource,
                        ToggledIconImageSource,
                        default(LayoutOptions),
                        IconRotation);
                }
            }
            else
            {
                if (TrailingContent == null)
                {
                    // Only this path passes TextHorizontalOptions. The other three pass
                    // default(LayoutOptions).
                    TooltipAware.ToggleTooltip(
                        TooltipSourceView ?? AssociatedObject,
                        Text,
                        IconImageSource,
                        ToggledIconImageSource,
                        TextHorizontalOptions,
                        IconRotation);
                }
                else
                {
                    // As in the ancestor paths, TextHorizontalOptions is ignored here and
                    // default(LayoutOptions) is sent.
                    TooltipAware.ToggleTooltipWithTrailingContent(
                        TooltipSourceView ?? AssociatedObject,
                        TrailingContent,
                        IconImageSource,
                        ToggledIconImageSource,
                        default(LayoutOptions),
                        IconRotation);
                }
            }
        }
    }
}
