/*
 * Holds an address-entry view whose state a parent page supplies through bindable properties, and
 * moves keyboard focus between its text fields. The parent binds the selected country, the address
 * helper, the country-picker command and the visibility flags. CompletedCommand is given a text
 * field as its parameter and moves focus to the next field in a fixed chain. The text fields are
 * created from the XAML by InitializeComponent.
 */
using System.Windows.Input;

using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Common;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using AsyncCommand = Xamarin.CommunityToolkit.ObjectModel.AsyncCommand;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddNewAddressItem
    {
        #region Properties

        /// <summary>
        /// All six bindable properties here default to TwoWay binding, so a value the control sets
        /// flows back to the bound source even when the binding does not state a mode.
        /// </summary>
        public static readonly BindableProperty CanChangeCountryProperty = BindableProperty.Create(
            nameof(CanChangeCountry),
            typeof(bool), 
            typeof(AddNewAddressItem),
            false,
            BindingMode.TwoWay
        );

        /// <summary>
        /// The default is null, so SelectedCountry returns null until a country is bound or set.
        /// </summary>
        public static readonly BindableProperty SelectedCountryProperty = BindableProperty.Create(
            nameof(SelectedCountry),
            typeof(Country),
            typeof(AddNewAddressItem),
            null, 
            BindingMode.TwoWay);

        public static readonly BindableProperty IsStatePickerVisibleProperty = BindableProperty.Create(
            nameof(IsStatePickerVisible),
            typeof(bool), 
            typeof(AddNewAddressItem), 
            false,
            BindingMode.TwoWay
        );

        public static readonly BindableProperty NewAddressComponentProperty = BindableProperty.Create(
            nameof(NewAddressComponent),
            typeof(NewAddressComponentHelper),
            typeof(AddNewAddressItem),
            null, BindingMode.TwoWay);

        /// <summary>
        /// The stored type is the toolkit AsyncCommand named in the alias above, not ICommand,
        /// because the getter casts to that concrete type.
        /// </summary>
        public static readonly BindableProperty CountryPickerCommandProperty = BindableProperty.Create(
            nameof(CountryPickerCommand),
            typeof(AsyncCommand),
            typeof(AddNewAddressItem),
            null, BindingMode.TwoWay);

        public static readonly BindableProperty HasMandatoryPostCodeProperty = BindableProperty.Create(
            nameof(HasMandatoryPostCode), 
            typeof(bool), 
            typeof(AddNewAddressItem),
            false, BindingMode.TwoWay);

        public bool CanChangeCountry
        {
            get => (bool) GetValue(CanChangeCountryProperty);
            set => SetValue(CanChangeCountryProperty, value);
        }

        public bool IsStatePickerVisible
        {
            get => (bool) GetValue(IsStatePickerVisibleProperty);
            set => SetValue(IsStatePickerVisibleProperty, value);
        }

        public Country SelectedCountry
        {
            get => (Country) GetValue(SelectedCountryProperty);
            set => SetValue(SelectedCountryProperty, value);
        }

        public NewAddressComponentHelper NewAddressComponent
        {
            get => (NewAddressComponentHelper) GetValue(NewAddressComponentProperty);
            set => SetValue(NewAddressComponentProperty, value);
        }

        /// <summary>
        /// This is a plain get-only property and not a bindable one, so it never raises a change
        /// notification after the constructor assigns it.
        /// </summary>
        public ICommand CompletedCommand { get; }
        public bool HasMandatoryPostCode
        {
            get => (bool) GetValue(HasMandatoryPostCodeProperty);
            set => SetValue(HasMandatoryPostCodeProperty, value);
        }

        public AsyncCommand CountryPickerCommand
        {
            get => (AsyncCommand) GetValue(CountryPickerCommandProperty);
            set => SetValue(CountryPickerCommandProperty, value);
        }

        #endregion

        #region Constructors

        public AddNewAddressItem()
        {
            // This is assigned before InitializeComponent, so a XAML binding to CompletedCommand
            // resolved during initialization reads a command and not null.
            CompletedCommand = new Command(ExecuteCompletedCommand);

            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void ExecuteCompletedCommand(object sender)
        {
            if (sender == address1TextField)
            {
                address2TextField.Focus();
            }
            else if (sender == address2TextField)
            {
                address3TextField.Focus();
            }
            else if (sender == address3TextField)
            {
                cityTextField.Focus();
            }
        }

        #endregion
        
    }
}
