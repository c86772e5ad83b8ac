using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components {
    /// <summary>
    /// View ToastView, <see cref="ToastView"/>.
    /// </summary>
    public sealed partial class ToastView : Grid, IToastContainer {
        /// <inheritdoc cref="InitializeComponent"/>
        public ToastView() {
            InitializeComponent();
        }

        /// <summary>
        /// Toast text/title
        /// </summary>
        public string Title {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Toast description if necessary
        /// </summary>
        public string Description {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        /// <summary>
        /// The message linkable if describe a task status
        /// </summary>
        public string LinkableMessage {
            get => (string)GetValue(LinkableMessageProperty);
            set => SetValue(LinkableMessageProperty, value);
        }

        /// <summary>
        /// The command to be called on toast touch
        /// </summary>
        public ICommand LinkCommand {
            get => (ICommand)GetValue(LinkCommandProperty);
            set => SetValue(LinkCommandProperty, value);
        }

        /// <summary>
        /// The command parameter to be passed
        /// </summary>
        public string LinkCommandParameter {
            get => (string)GetValue(LinkCommandParameterProperty);
            set => SetValue(LinkCommandParameterProperty, value);
        }

        /// <summary>
        /// Id of the task for custom styling
        /// </summary>
        public string LinkPatternStart {
            get => (string)GetValue(LinkPatternStartProperty);
            set => SetValue(LinkPatternStartProperty, value);
        }

        /// <summary>
        /// Id of the task for custom styling
        /// </summary>
        public string LinkPatternEnd {
            get => (string)GetValue(LinkPatternEndProperty);
            set => SetValue(LinkPatternEndProperty, value);
        }

        /// <summary>
        /// Id of the task for custom styling
        /// </summary>
        public string StylingPatternStart {
            get => (string)GetValue(StylingPatternStartProperty);
            set => SetValue(StylingPatternStartProperty, value);
        }

        /// <summary>
        /// Id of the task for custom styling
        /// </summary>
        public string StylingPatternEnd {
            get => (string)GetValue(StylingPatternEndProperty);
            set => SetValue(StylingPatternEndProperty, value);
        }

        /// <summary>
        /// apply the style on the linkable text if necessary
        /// </summary>
        public Style CustomStyle {
            get => (Style)GetValue(CustomStyleProperty);
            set => SetValue(CustomStyleProperty, value);
        }

        /// <summary>
        /// The object wich contain all the info to associate a command and preoperty to high light
        /// </summary>
        public object CommandPropertyObject {
            get => GetValue(CommandPropertyObjectProperty);
            set => SetValue(CommandPropertyObjectProperty, value);
        }

        /// <summary>
        /// In this file, only the Error type lets the top arrow be shown and positioned.
        /// </summary>
        public ToastType Type {
            get => (ToastType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        /// <summary>
        /// Determinates wheather this toast should dismiss automatically, or whether it is perpetual
        /// </summary>
        public bool ShouldDismissAutomatically {
            get => (bool)GetValue(ShouldDismissAutomaticallyProperty);
            set => SetValue(ShouldDismissAutomaticallyProperty, value);
        }

        /// <summary>
        /// How long this toast should be displayed
        /// </summary>
        public int AutoDismissInterval {
            get => (int)GetValue(AutoDismissIntervalProperty);
            set => SetValue(AutoDismissIntervalProperty, value);
        }

        /// <summary>
        /// A close command in case <see cref="ShouldDismissAutomatically"/> is true
        /// </summary>
        public ICommand CloseCommand {
            get => (ICommand)GetValue(CloseCommandProperty);
            set => SetValue(CloseCommandProperty, value);
        }

        /// <summary>
        /// A close command called after user had tapped on the toast to close
        /// </summary>
        public ICommand UserCloseCommand {
            get => (ICommand)GetValue(UserCloseCommandProperty);
            set => SetValue(UserCloseCommandProperty, value);
        }

        /// <summary>
        /// A close command called after timer had been passed
        /// </summary>
        public ICommand DismissAutomaticallyCommand {
            get => (ICommand)GetValue(DismissAutomaticallyCommandProperty);
            set => SetValue(DismissAutomaticallyCommandProperty, value);
        }

        /// <summary>
        /// Determinates wheather the toast view should show a close icon button
        /// </summary>
        public bool ShowCloseIcon {
            get => (bool)GetValue(ShowCloseIconProperty);
            set => SetValue(ShowCloseIconProperty, value);
        }

        /// <summary>
        /// The minimum height
        /// </summary>
        public double MinimumHeight {
            get => (double)GetValue(MinimumHeightProperty);
            set => SetValue(MinimumHeightProperty, value);
        }

        /// <summary>
        /// determinate wether the toast is active
        /// </summary>
        public bool IsActive {
            // This is set by ShowAnimatedAsync and RemoveAnimatedAsync once their animations
            // finish. It can also be set directly.
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public bool IsTopBorderVisible {
            get => (bool)GetValue(IsTopBorderVisibleProperty);
            set => SetValue(IsTopBorderVisibleProperty, value);
        }

        /// <summary>
        /// The arrow is shown only when this is true and Type is Error. See the size-change
        /// handler.
        /// </summary>
        public bool IsTopArrowVisible {
            get => (bool)GetValue(IsTopArrowVisibleProperty);
            set => SetValue(IsTopArrowVisibleProperty, value);
        }

        /// <summary>
        /// Color used to override any other colors based on the toast type
        /// </summary>
        public Color CustomBackgroundColor {
            get => (Color)GetValue(CustomBackgroundColorProperty);
            set => SetValue(CustomBackgroundColorProperty, value);
        }

        /// <summary>
        /// Icon name used to override any other icon defined based on the toast type
        /// </summary>
        public string CustomIcon {
            get => (string)GetValue(CustomIconProperty);
            set => SetValue(CustomIconProperty, value);
        }

        /// <summary>
        /// IconSize used to override any other size defined
        /// </summary>
        public int CustomIconSize {
            get => (int)GetValue(CustomIconSizeProperty);
            set => SetValue(CustomIconSizeProperty, value);
        }

        /// <summary>
        /// Some toast have a high background color contrast which makes the text a bit difficult to read,
        /// To maintain the <see cref="CustomBackgroundColor"/> used, we allow the color of the content to be overwritten
        /// </summary>
        public Color CustomContentColor {
            get => (Color)GetValue(CustomContentColorProperty);
            set => SetValue(CustomContentColorProperty, value);
        }

        /// <summary>
        /// The top offset position
        /// </summary>
        public int CustomTopOffset {
            get => (int)GetValue(CustomTopOffsetProperty);
            set => SetValue(CustomTopOffsetProperty, value);
        }

        /// <summary>
        /// Position of the close button
        /// </summary>
        public LayoutOptions CustomCloseButtonPosition {
            get => (LayoutOptions)GetValue(CustomCloseButtonPositionProperty);
            set => SetValue(CustomCloseButtonPositionProperty, value);
        }

        /// <summary>
        /// Size of close button SquareSizeButton
        /// </summary>
        public int CustomCloseButtonSize {
            get => (int)GetValue(CustomCloseButtonSizeProperty);
            set => SetValue(CustomCloseButtonSizeProperty, value);
        }

        public async Task RemoveAnimatedAsync() {
            // IsActive is cleared only after the removal animation has completed. While the toast
            // is animating out it still reports as active. If the animation throws, IsActive keeps
            // its old value.
            await this.RemoveWithAnimationAsync();
            IsActive = false;
        }

        public async Task ShowAnimatedAsync() {
            // IsActive is set only after the appearing animation has completed, so it reads false
            // while the toast is animating in.
            await this.StartAppearingAnimation();
            IsActive = true;
        }

        private void ToastView_OnSizeChanged(object sender, EventArgs e) {
            // Xamarin.Forms reports a height of -1 before the first layout pass, so nothing is
            // adjusted until the grid has a real, positive size. The handler does nothing if it is
            // raised by anything other than a Grid.
            if (sender is Grid labelGrid && labelGrid.Height > 0) {
                // A MinimumHeight of zero or less turns the stretching off. Once the label area
                // reaches the minimum, later size changes leave it alone.
                if (MinimumHeight > 0 && labelLayout.Height < MinimumHeight) {
                    var padding = labelLayout.Padding;
                    // The padding is subtracted from the minimum. For example, a minimum of 80
                    // with a top and bottom padding of 10 each gives a HeightRequest of 80 - 10 -
                    // 10 = 60. Running this again gives the same value, so repeated size changes
                    // do not grow it.
                    labelLayout.HeightRequest = MinimumHeight - padding.Top - padding.Bottom;
                    // Once the area is stretched, each child is centred vertically so the text
                    // stays in the middle of the extra space.
                    labelLayout.Children.ForEach(x => x.VerticalOptions = LayoutOptions.CenterAndExpand);
                }

                // The arrow is placed only once, while its offset is still zero. Later size
                // changes leave it where it is, even if the grid width changes. The offset is
                // three quarters of the grid width: a width of 400 gives 400 - 100 = 300, so +300,
                // or -300 when the layout runs right to left.
                if (IsTopArrowVisible && Type == ToastType.Error && Arrow.TranslationX == 0)
                    Arrow.TranslationX = (labelGrid.Width - labelGrid.Width / 4) * (FlowDirectionHelper.Instance.IsRightToLeft ? -1 : 1);
            }
        }
    }
}
