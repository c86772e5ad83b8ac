/*
 * Country picker grid item whose bindable Image property, on each change, reloads the inner
 * TheImage control from the new string value.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages.Picker.ItemTemplates
{
    public sealed partial class CountryPickerItemTemplate : ClickableGridItemTemplate
    {
        public static readonly BindableProperty ShowDialCodesProperty =
            BindableProperty.Create(nameof(ShowDialCodes), typeof(bool), typeof(CountryPickerItemTemplate), default(bool), BindingMode.OneWay);

        /// <summary>
        /// Defaults to an empty string, so the callback fires only once a different value is set.
        /// </summary>
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(string), typeof(CountryPickerItemTemplate), string.Empty, BindingMode.OneWay, propertyChanged: OnImagePropertyChanged);

        public CountryPickerItemTemplate() => InitializeComponent();

        public bool ShowDialCodes
        {
            get => (bool)GetValue(ShowDialCodesProperty);
            set => SetValue(ShowDialCodesProperty, value);
        }

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        /// <summary>
        /// The cast assumes the property is only registered on this type.
        /// </summary>
        static void OnImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var that = (CountryPickerItemTemplate)bindable;
            // Clears the old picture before assigning the new one; the string converts implicitly
            // to an ImageSource.
            that.TheImage.Source = null;
            that.TheImage.Source = (string)newValue;
        }
    }
}
