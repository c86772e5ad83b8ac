using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class MultilineTextField : BaseTextField
    {
        /// <summary>
        /// The bindable keyboardProperty.
        /// </summary>
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(
            propertyName: "Keyboard",
            returnType: typeof(Keyboard),
            declaringType: typeof(MultilineTextField),
            defaultValue: Keyboard.Text,
            defaultBindingMode: BindingMode.TwoWay,
            coerceValue: (bindable, value) => (Keyboard) value ?? Keyboard.Text);
        
        /// <summary>
        /// The bindable title label.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: "Title",
            returnType: typeof(string),
            declaringType: typeof(MultilineTextField),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The bindable editor background color.
        /// </summary>
        public static readonly BindableProperty EditorBackgroundColorProperty = BindableProperty.Create(
            propertyName: "EditorBackgroundColor",
            returnType: typeof(Color),
            declaringType: typeof(MultilineTextField),
            defaultValue: default(Color),
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The bindable editor height.
        /// </summary>
        public static readonly BindableProperty EditorHeightProperty = BindableProperty.Create(
            propertyName: "EditorHeight",
            returnType: typeof(float),
            declaringType: typeof(MultilineTextField),
            defaultValue: 100F,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The bindable editor auto size.
        /// </summary>
        public static readonly BindableProperty EditorAutoSizeProperty = BindableProperty.Create(
                  propertyName: "EditorAutoSize",
                  returnType: typeof(EditorAutoSizeOption),
                  declaringType: typeof(MultilineTextField),
                  defaultValue: EditorAutoSizeOption.Disabled,
                  defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The bindable text limit.
        /// </summary>
        public static readonly BindableProperty TextLimitProperty = BindableProperty.Create(
                  propertyName: "TextLimit",
                  returnType: typeof(int),
                  declaringType: typeof(MultilineTextField),
                  defaultValue: 2147483647,
                  defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The bindable editor enabled state.
        /// </summary>
        public static readonly BindableProperty IsEditorEnabledProperty = BindableProperty.Create(
                  propertyName: "IsEditorEnabled",
                  returnType: typeof(bool),
                  declaringType: typeof(MultilineTextField),
                  defaultValue: true,
                  defaultBindingMode: BindingMode.TwoWay);
    }
}
