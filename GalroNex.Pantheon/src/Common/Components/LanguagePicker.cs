using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    /// <summary>
    /// The language picker row: a Picker that may show the language's flag; its command gets the
    /// item the row shows (the pages set no CommandParameter).
    /// </summary>
    public class LanguagePicker : Picker
    {
        public static readonly BindableProperty IsFlagVisibleProperty =
            BindableProperty.Create(nameof(IsFlagVisible), typeof(bool), typeof(LanguagePicker), false);

        public bool IsFlagVisible
        {
            get => (bool)GetValue(IsFlagVisibleProperty);
            set => SetValue(IsFlagVisibleProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            CommandParameter = BindingContext;
        }
    }
}
