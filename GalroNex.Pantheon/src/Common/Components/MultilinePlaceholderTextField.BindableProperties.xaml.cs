/*
 * Declares the bindable properties of a multiline text field: keyboard, description text and
 * visibility, leading and trailing images, a leading image command, a maximum length and two event
 * commands. Each is registered once, statically, with BindableProperty.Create, so values live in
 * the Xamarin.Forms property store and are read and written through GetValue and SetValue. Most of
 * them default to two-way binding, so a value changed inside the control is pushed back to the
 * bound source.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class MultilinePlaceholderTextField : BaseTextField
    {
        /// <summary>
        /// The coerce callback swaps a null keyboard for Keyboard.Text, so assigning or binding
        /// null still leaves a usable keyboard and the getter never returns null.
        /// </summary>
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
            propertyName: nameof(Keyboard),
            returnType: typeof(Keyboard),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: Keyboard.Text,
            defaultBindingMode: BindingMode.TwoWay,
            coerceValue: (o, v) => { return (Keyboard)v ?? Keyboard.Text; });

        /// <summary>
        /// Defaults to false, and no property-changed callback is registered here.
        /// </summary>
        public static readonly BindableProperty IsDescriptionVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsDescriptionVisible),
            returnType: typeof(bool),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to an empty string rather than null, so readers of the default value need no
        /// null check.
        /// </summary>
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
            propertyName: nameof(Description),
            returnType: typeof(string),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// A null default means no trailing image source until one is set or bound.
        /// </summary>
        public static readonly BindableProperty TrailingImageSourceProperty = BindableProperty.Create(
            propertyName: nameof(TrailingImageSource),
            returnType: typeof(ImageSource),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty LeadingImageSourceProperty = BindableProperty.Create(
            propertyName: nameof(LeadingImageSource),
            returnType: typeof(ImageSource),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Registered two-way like the others, so a command assigned from within the control would
        /// flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty LeadingImageCommandProperty = BindableProperty.Create(
            propertyName: nameof(LeadingImageCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Defaults to int.MaxValue; there is no coerce or validate callback, so zero or negative
        /// values are stored exactly as given.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(
            propertyName: nameof(MaxLength),
            returnType: typeof(int),
            declaringType: typeof(MultilinePlaceholderTextField),
            defaultValue: int.MaxValue,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Run with the field and true when the editor loses focus (Editor_Unfocused).
        /// </summary>
        public static readonly BindableProperty OnFocusChangedCommandProperty = BindableProperty.Create(
            propertyName: nameof(OnFocusChangedCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(MultilinePlaceholderTextField));

        /// <summary>
        /// Run with the editor's TextChangedEventArgs on every text change (Editor_TextChanged).
        /// </summary>
        public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(
            propertyName: nameof(TextChangedCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(MultilinePlaceholderTextField));

        /// <summary>
        /// Neither command property names a binding mode or default, so both use one-way binding
        /// and start as null.
        /// </summary>
        public ICommand OnFocusChangedCommand
        {
            // The cast returns null while no command is set, so callers must check before
            // executing.
            get => (ICommand)GetValue(OnFocusChangedCommandProperty);
            set => SetValue(OnFocusChangedCommandProperty, value);
        }

        public ICommand TextChangedCommand
        {
            get => (ICommand)GetValue(TextChangedCommandProperty);
            set => SetValue(TextChangedCommandProperty, value);
        }
    }
}
