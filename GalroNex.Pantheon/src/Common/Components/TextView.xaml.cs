/*
 * Shows a titled text value in a Grid whose layout comes from the XAML half of the class, and
 * exposes its settings as two-way bindable properties. Changes to Text and to TargetEmptyNullValue
 * both go through TextValueChanged, which decides what the inner textLabel displays, so the label
 * never shows Text without that step. When the text is blank and a fallback string is set, the
 * label shows the fallback while Text itself keeps the blank value.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Common.Components
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class TextView : Grid
    {
        /// <summary>
        /// Defaults to an empty string and is not read by the code-behind.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create("Title", typeof(string), typeof(TextView), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Starts as null, and the change callback copies each new value, or the fallback, into
        /// textLabel.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(TextView), null, BindingMode.TwoWay, null, TextValueChanged);

        public static readonly BindableProperty IsBottomSeparatorVisibleProperty =
            BindableProperty.Create("IsBottomSeparatorVisible", typeof(bool), typeof(TextView), true, BindingMode.TwoWay);

        public static readonly BindableProperty LeadingImageSourceProperty =
            BindableProperty.Create("LeadingImageSource", typeof(ImageSource), typeof(TextView), null, BindingMode.TwoWay);

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create("IsValid", typeof(bool), typeof(TextView), false, BindingMode.TwoWay);

        public static readonly BindableProperty TrailingContentProperty =
            BindableProperty.Create("TrailingContent", typeof(View), typeof(TextView), null, BindingMode.TwoWay);

        /// <summary>
        /// Re-runs the display logic with the current Text, so a fallback set after the text takes
        /// effect at once; the old value is passed as null because the callback ignores it.
        /// </summary>
        public static readonly BindableProperty TargetEmptyNullValueProperty =
            BindableProperty.Create("TargetEmptyNullValue", typeof(string), typeof(TextView), null, BindingMode.TwoWay, null,
                (bindable, oldvalue, newvalue) => TextValueChanged(bindable, null, ((TextView)bindable).Text));

        /// <summary>
        /// The default is looked up in application resources when the type is first initialized, so
        /// Application.Current and its DarkTextColor entry must exist before any TextView is used.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(TextView), Application.Current.Resources["DarkTextColor"], BindingMode.TwoWay);

        public TextView()
        {
            // Builds textLabel, which TextValueChanged writes to.
            InitializeComponent();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsBottomSeparatorVisible
        {
            get => (bool)GetValue(IsBottomSeparatorVisibleProperty);
            set => SetValue(IsBottomSeparatorVisibleProperty, value);
        }

        public ImageSource LeadingImageSource
        {
            get => (ImageSource)GetValue(LeadingImageSourceProperty);
            set => SetValue(LeadingImageSourceProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public View TrailingContent
        {
            get => (View)GetValue(TrailingContentProperty);
            set => SetValue(TrailingContentProperty, value);
        }

        public string TargetEmptyNullValue
        {
            get => (string)GetValue(TargetEmptyNullValueProperty);
            set => SetValue(TargetEmptyNullValueProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        /// <summary>
        /// This runs when Text or TargetEmptyNullValue changes. It fires after the new value is
        /// stored, so Text equals newvalue here.
        /// </summary>
        private static void TextValueChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            // The pattern check guards the cast because this callback is shared by two properties.
            if (bindable is TextView control)
            {
                // Example: with TargetEmptyNullValue "None", Text "  " shows "None" and Text "abc"
                // shows "abc"; with no fallback, blank text is shown as it is.
                if (!control.TargetEmptyNullValue.IsNullOrEmpty() && string.IsNullOrWhiteSpace((string)newvalue))
                    control.textLabel.Text = control.TargetEmptyNullValue;
                else
                    control.textLabel.Text = control.Text;
            }
        }
    }
}
