using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public partial class EditCardPage
    {
        private View CreateBillingAddressSection()
        {
            // Company address
            var useCompanyAddressCheckBox = new CheckBox();
            useCompanyAddressCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(EditCardPageViewModel.UseCompanyAddress), BindingMode.TwoWay);

            var companyAddressView = new ContentView();
            // Rebinding BindingContext moves this view and anything later placed in it onto
            // CompanyAddress; it has no content of its own here.
            companyAddressView.SetBinding(BindableObject.BindingContextProperty, nameof(EditCardPageViewModel.CompanyAddress));

            // Country
            var countryFlagImage = new Image();
            countryFlagImage.SetBinding(Image.SourceProperty, "SelectedCountry.FlagImageName");

            var countryNameLabel = new Label();
            countryNameLabel.SetBinding(Label.TextProperty, "SelectedCountry.Name");

            var countryTap = new TapGestureRecognizer();
            countryTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(EditCardPageViewModel.CountryPickerCommand));

            var countryRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { countryFlagImage, countryNameLabel }
            };
            countryRow.GestureRecognizers.Add(countryTap);
            countryRow.SetBinding(VisualElement.IsEnabledProperty, nameof(EditCardPageViewModel.CanChangeCountry));

            // Address lines
            var addressLine1Field = CreateValidatableField("BillingAddressManager.BillingAddressLine1");

            var addressLine2Entry = new Entry();
            addressLine2Entry.SetBinding(Entry.TextProperty, "BillingAddressManager.BillingAddressLine2", BindingMode.TwoWay);

            var addressLine3Entry = new Entry();
            addressLine3Entry.SetBinding(Entry.TextProperty, "BillingAddressManager.BillingAddressLine3", BindingMode.TwoWay);

            var cityField = CreateValidatableField("BillingAddressManager.City");

            // State
            var stateTap = new TapGestureRecognizer();
            stateTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(EditCardPageViewModel.SelectStateCommand));

            var stateRow = new StackLayout();
            stateRow.GestureRecognizers.Add(stateTap);
            // Only the tap command and visibility are set on the state row; it has no children of
            // its own here.
            stateRow.SetBinding(VisualElement.IsVisibleProperty, "StateManager.IsStatePickerVisible");

            return new StackLayout
            {
                Children =
                {
                    useCompanyAddressCheckBox,
                    companyAddressView,
                    countryRow,
                    addressLine1Field,
                    addressLine2Entry,
                    addressLine3Entry,
                    cityField,
                    stateRow
                }
            };
        }

        /// <summary>
        /// Fixed suffixes are appended to path, so "BillingAddressManager.City" binds
        /// BillingAddressManager.City.Value, .IsValid, .Errors and .IsDirty, and the object at path
        /// must expose all four.
        /// </summary>
        private static View CreateValidatableField(string path)
        {
            var entry = new Entry();
            entry.SetBinding(Entry.TextProperty, $"{path}.Value", BindingMode.TwoWay);
            // The red text holds only while IsValid equals false; when it becomes true or null,
            // the setter is undone and the default colour returns.
            entry.Triggers.Add(new DataTrigger(typeof(Entry))
            {
                Binding = new Binding($"{path}.IsValid"),
                Value = false,
                Setters = { new Setter { Property = Entry.TextColorProperty, Value = Color.Red } }
            });

            var errorsLayout = new StackLayout();
            errorsLayout.SetBinding(BindableLayout.ItemsSourceProperty, $"{path}.Errors");
            // Messages stay hidden until IsDirty is true, so an untouched field shows nothing even
            // when Errors is non-empty.
            errorsLayout.SetBinding(VisualElement.IsVisibleProperty, $"{path}.IsDirty");
            BindableLayout.SetItemTemplate(errorsLayout, new DataTemplate(() =>
            {
                var errorLabel = new Label();
                // The "." path binds each item of Errors itself to its own label's text.
                errorLabel.SetBinding(Label.TextProperty, ".");
                return errorLabel;
            }));

            return new StackLayout
            {
                Children = { entry, errorsLayout }
            };
        }
    }
}
