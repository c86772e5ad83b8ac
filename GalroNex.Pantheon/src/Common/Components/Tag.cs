/*
 * Describes one kind of markup for StylingLabel, which puts Tag instances into its Tags
 * collection. KeyStart and KeyEnd form the opening and closing markers that enclose tagged text.
 * Style sets the look of the enclosed span, and IsLink decides whether the span responds to taps.
 * Every value is a bindable property, so it can be set from XAML or data-bound. The tag also holds
 * a command and a two-way parameter object of its own.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class Tag : BindableObject
    {
        /// <summary>
        /// Wrapped in double braces to form the opening marker, so "b" matches the literal {{b}};
        /// its value is placed into a regular expression unescaped.
        /// </summary>
        public static readonly BindableProperty KeyStartProperty =
            BindableProperty.Create(nameof(KeyStart),
                                    typeof(string),
                                    typeof(Tag),
                                    string.Empty);

        /// <summary>
        /// Forms the closing marker the same way. The match ends at the nearest closing marker
        /// after the opening one.
        /// </summary>
        public static readonly BindableProperty KeyEndProperty =
            BindableProperty.Create(nameof(KeyEnd),
                                    typeof(string),
                                    typeof(Tag),
                                    string.Empty);

        /// <summary>
        /// When true, StylingLabel adds a tap recognizer to the span that uses the label's command
        /// and parameter.
        /// </summary>
        public static readonly BindableProperty IsLinkProperty =
            BindableProperty.Create(nameof(IsLink),
                                    typeof(bool),
                                    typeof(Tag),
                                    false);

        /// <summary>
        /// Applied to the span only when it is not null.
        /// </summary>
        public static readonly BindableProperty StyleProperty =
            BindableProperty.Create(nameof(Style),
                                    typeof(Style),
                                    typeof(Tag),
                                    null);

        public static readonly BindableProperty LinkCommandProperty =
            BindableProperty.Create(nameof(LinkCommand),
                                    typeof(ICommand),
                                    typeof(Tag),
                                    null);

        public static readonly BindableProperty LinkCommandPropertyObjectProperty =
            BindableProperty.Create(nameof(LinkCommandPropertyObject),
                                    typeof(object),
                                    typeof(Tag),
                                    null,
                                    BindingMode.TwoWay);

        public string KeyStart
        {
            get => (string) GetValue(KeyStartProperty);
            set => SetValue(KeyStartProperty, value);
        }

        public string KeyEnd
        {
            get => (string) GetValue(KeyEndProperty);
            set => SetValue(KeyEndProperty, value);
        }

        public bool IsLink
        {
            get => (bool) GetValue(IsLinkProperty);
            set => SetValue(IsLinkProperty, value);
        }

        public Style Style
        {
            get => (Style) GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }

        public ICommand LinkCommand
        {
            get => (ICommand) GetValue(LinkCommandProperty);
            set => SetValue(LinkCommandProperty, value);
        }

        public object LinkCommandPropertyObject
        {
            get => GetValue(LinkCommandPropertyObjectProperty);
            set => SetValue(LinkCommandPropertyObjectProperty, value);
        }
    }
}
