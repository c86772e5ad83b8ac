/*
 * Builds the contact details section of the order page in code and binds its controls by path to
 * the page's binding context. The section has an email entry and a phone row, each with an errors
 * list built by CreateErrorsLayout below it. The phone row holds a country flag and dial code that
 * run a picker command when tapped, the number entry, and a busy indicator. When the phone entry
 * loses focus, its text is sent to a validation command. A message label and a Next button close
 * the section.
 */
using Plugin.Calendars.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Behaviors;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;

using static GalroNex.Pantheon.Common.Extensions.Factories.FactoriesExtensions;

using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

using FFImageLoading.Forms;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderServicesPage : BaseContentPage<OrderServicesViewModel>
    {
        private View CreateContactDetailsView()
        {
            var emailEntry = new Entry();
            emailEntry.SetBinding(Entry.TextProperty, "Email.Value");

            var emailErrors = CreateErrorsLayout("Email");

            var flagImage = new CachedImage();
            flagImage.SetBinding(CachedImage.SourceProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");

            var dialCodeLabel = new Label();
            dialCodeLabel.SetBinding(Label.TextProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");

            var countryPicker = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { flagImage, dialCodeLabel }
            };
            // The recognizer is attached to the whole horizontal stack, so a tap on either the
            // flag or the dial code runs the picker command.
            var countryPickerTap = new TapGestureRecognizer();
            countryPickerTap.SetBinding(TapGestureRecognizer.CommandProperty, "PhonePrimaryPickerCommand");
            countryPicker.GestureRecognizers.Add(countryPickerTap);

            var phoneEntry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            phoneEntry.SetBinding(Entry.TextProperty, "PhoneNumberManager.PhonePrimary.Value");

            var validatePhoneBehavior = new EventToCommandBehavior { EventName = nameof(Entry.Unfocused) };
            validatePhoneBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "ValidatePrimaryPhoneNumberCommand");
            // The parameter is bound to the entry's own Text, so the validation command receives
            // the number as it reads in the entry at the moment focus leaves.
            validatePhoneBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding(nameof(Entry.Text), source: phoneEntry));
            phoneEntry.Behaviors.Add(validatePhoneBehavior);

            var phoneUpdatingIndicator = new ActivityIndicator();
            phoneUpdatingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "PhoneNumberManager.IsPhoneNumberUpdating");
            // Binding IsVisible to the same flag as IsRunning hides the indicator when no update
            // is running, so it takes no space in the row.
            phoneUpdatingIndicator.SetBinding(IsVisibleProperty, "PhoneNumberManager.IsPhoneNumberUpdating");

            var phoneRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { countryPicker, phoneEntry, phoneUpdatingIndicator }
            };

            var phoneErrors = CreateErrorsLayout("PhoneNumberManager.PhonePrimary");

            var serviceSelectedLabel = new Label();
            serviceSelectedLabel.SetBinding(Label.TextProperty, "ServiceSelectedMessage");

            var nextButton = new Button();
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");
            // Enabled state comes from CanExecuteDoneCommand through this binding, apart from
            // whatever the bound NextCommand itself reports.
            nextButton.SetBinding(IsEnabledProperty, "CanExecuteDoneCommand");

            return new StackLayout
            {
                Children =
                {
                    emailEntry,
                    emailErrors,
                    phoneRow,
                    phoneErrors,
                    serviceSelectedLabel,
                    nextButton
                }
            };
        }

        /// <summary>
        /// The path must lead to an object that exposes Errors, IsDirty and IsValid. Each error
        /// item is shown as a label bound to the item itself.
        /// </summary>
        private static StackLayout CreateErrorsLayout(string validatablePath)
        {
            // Starts hidden so that only the trigger below can show it.
            var errorsLayout = new StackLayout { IsVisible = false };
            BindableLayout.SetItemTemplate(errorsLayout, new DataTemplate(() =>
            {
                var errorLabel = new Label();
                errorLabel.SetBinding(Label.TextProperty, ".");
                return errorLabel;
            }));
            errorsLayout.SetBinding(BindableLayout.ItemsSourceProperty, $"{validatablePath}.Errors");

            // Both conditions must hold together. With IsDirty true and IsValid false the errors
            // show. An untouched field, or a dirty valid one, stays hidden. Once either condition
            // stops holding, the trigger restores IsVisible to false.
            var invalidTrigger = new MultiTrigger(typeof(StackLayout));
            invalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding($"{validatablePath}.IsDirty"), Value = true });
            invalidTrigger.Conditions.Add(new BindingCondition { Binding = new Binding($"{validatablePath}.IsValid"), Value = false });
            invalidTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            errorsLayout.Triggers.Add(invalidTrigger);

            return errorsLayout;
        }
    }
}
