/*
 * A button whose XAML defines its look, with a bindable IsFavourite flag (default false, one-way)
 * that bindings, triggers or styles can read to show favourite state.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class FavouriteButton : Button
    {
        public static readonly BindableProperty IsFavouriteProperty = BindableProperty.Create(propertyName: "IsFavourite",
            returnType: typeof(bool),
            declaringType: typeof(FavouriteButton),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: false);

        public FavouriteButton()
        {
            InitializeComponent();
        }

        public bool IsFavourite
        {
            get => (bool)GetValue(IsFavouriteProperty);
            set => SetValue(IsFavouriteProperty, value);
        }
    }
}
