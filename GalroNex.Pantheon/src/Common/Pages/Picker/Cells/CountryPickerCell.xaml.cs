/*
 * Country-picker list cell, a clickable grid with two bindable properties. Changing Image clears
 * and then reloads the image element's source.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Common.Pages.Picker.Cells
{
    public partial class CountryPickerCell : ClickableGrid
    {
        /// <summary>
        /// Defaults to false and binds two-way. No change handler is registered for it.
        /// </summary>
        public static readonly BindableProperty ShowDialCodesProperty = BindableProperty.Create(nameof(ShowDialCodes), typeof(bool), typeof(CountryPickerCell), false, BindingMode.TwoWay);
        /// <summary>
        /// Defaults to an empty string and binds two-way. Every change runs OnImagePropertyChanged.
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CountryPickerCell), string.Empty, BindingMode.TwoWay, propertyChanged: OnImagePropertyChanged);

        public CountryPickerCell()
        {
            InitializeComponent();
        }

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

        private static void OnImagePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var thisPtr = (CountryPickerCell)bindable;
            // Clearing first drops the old picture before the new source is assigned.
            thisPtr.TheImage.Source = null;
            // Xamarin.Forms converts the string to an ImageSource implicitly.
            thisPtr.TheImage.Source = (string)newValue;
        }
    }
}
