/*
 * Extends Button with a one-way bindable DisabledTextColor. Its default is a default-constructed
 * Color. The class only stores the value and hands it back.
 */
#region using

using Xamarin.Forms;

#endregion

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CustomButton : Button
    {
        public static readonly BindableProperty DisabledTextColorProperty =
            BindableProperty.Create (
                nameof (DisabledTextColor),
                typeof (Color),
                typeof (CustomButton),
                new Color (),
                BindingMode.OneWay
            );

        public CustomButton ()
        {

        }

        public Color DisabledTextColor
        {
            get => (Color) GetValue (DisabledTextColorProperty);
            set => SetValue (DisabledTextColorProperty, value);
        }
    }
}
