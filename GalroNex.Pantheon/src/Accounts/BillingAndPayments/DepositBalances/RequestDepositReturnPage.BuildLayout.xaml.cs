/*
 * Builds the retainer return request page in code. The constructor calls a method that creates
 * labels, frames, tap recognizers, repeaters and a button. Each one is bound by name to a property
 * or command of RequestDepositReturnPageViewModel, and all of them are nested into one scrollable
 * vertical stack. None of these elements keeps state of its own: text, visibility, selection
 * markers and list contents follow the binding context through bindings. IsNewRequest shows or
 * hides both step sections together, and the bank-type flags switch the selection markers and the
 * country sub-section.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Retainer balance details page used to allow
    /// customer to request a return of retainer.
    /// </summary>
    public sealed partial class RequestDepositReturnPage : BaseContentPage<RequestDepositReturnPageViewModel>
    {
        /// <summary>
        /// Creats new instance of the page
        /// </summary>
        public RequestDepositReturnPage()
        {
            // The whole element tree and its bindings exist once the constructor returns. They
            // resolve whenever a binding context is set.
            BuildLayout();
        }

        /// <summary>
        /// Creates the page elements and binds them
        /// to the view model.
        /// </summary>
        private void BuildLayout()
        {
            var title = new Label();
            // nameof gives the plain property name, here "Title", so renaming the view model
            // property is checked at compile time.
            title.SetBinding(Label.TextProperty, nameof(RequestDepositReturnPageViewModel.Title));

            var firstStepSection = new StackLayout();
            // This and the next section bind to the same flag, so they appear and disappear
            // together.
            firstStepSection.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.IsNewRequest));

            var newFormsSection = new StackLayout();
            newFormsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.IsNewRequest));

            var dateLabel = new Label();
            // A dotted string path walks nested properties at run time and has no compile-time
            // check, so a renamed property here fails silently.
            dateLabel.SetBinding(Label.TextProperty, "DepositBalanceLocation.LastReturnOfRetainerRequest.CreateDate");

            var secondStepPartialReturnText = new Label();
            // This label has two bindings: IsPartialReturn decides whether it shows, and a
            // separate property supplies its text.
            secondStepPartialReturnText.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.IsPartialReturn));
            secondStepPartialReturnText.SetBinding(Label.TextProperty, nameof(RequestDepositReturnPageViewModel.RORStepOneFullText));

            var thirdStepText = new Label();
            thirdStepText.SetBinding(Label.TextProperty, nameof(RequestDepositReturnPageViewModel.RORStepThreeText));

            var thirdStepPartialReturnText = new Label();
            thirdStepPartialReturnText.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.IsPartialReturn));
            thirdStepPartialReturnText.SetBinding(Label.TextProperty, nameof(RequestDepositReturnPageViewModel.RORStepOnePartialText));

            var thirdStepDealingsText = new Label();
            thirdStepDealingsText.SetBinding(Label.TextProperty, nameof(RequestDepositReturnPageViewModel.RORStepThreeText));

            // The tap command is bound here and attached to the outer border below, so a tap
            // anywhere on the border, including its inner marker, runs it.
            var domesticBankTap = new TapGestureRecognizer();
            domesticBankTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(RequestDepositReturnPageViewModel.DomesticBankSelectedCommand));

            var domesticBankSelectedFrame = new Frame();
            // The inner frame works as a selection marker and is visible only while
            // DomesticBankSelected is true.
            domesticBankSelectedFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.DomesticBankSelected));

            var domesticBankBorder = new Frame { Content = domesticBankSelectedFrame };
            domesticBankBorder.GestureRecognizers.Add(domesticBankTap);

            var internationalBankTap = new TapGestureRecognizer();
            internationalBankTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(RequestDepositReturnPageViewModel.InternationalBankSelectedCommand));

            var internationalBankSelectedFrame = new Frame();
            internationalBankSelectedFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.InternationalBankSelected));

            // This mirrors the domestic option: the outer border takes the tap and the inner frame
            // shows the international selection.
            var internationalBankBorder = new Frame { Content = internationalBankSelectedFrame };
            internationalBankBorder.GestureRecognizers.Add(internationalBankTap);

            var countryPickerTap = new TapGestureRecognizer();
            countryPickerTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(RequestDepositReturnPageViewModel.CountryPickerCommand));

            var internationalBankSubSection = new StackLayout();
            // The country picker is added inside this section, so it can only be seen while the
            // international option is selected.
            internationalBankSubSection.SetBinding(VisualElement.IsVisibleProperty, nameof(RequestDepositReturnPageViewModel.InternationalBankSelected));

            var flagImage = new Image();
            flagImage.SetBinding(Image.SourceProperty, "SelectedCountry.FlagImageName");

            var selectedCountryLabel = new Label();
            selectedCountryLabel.SetBinding(Label.TextProperty, "SelectedCountry.Name");

            var countryPicker = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { flagImage, selectedCountryLabel }
            };
            // The recognizer sits on the horizontal row, so tapping either the flag or the country
            // name runs CountryPickerCommand.
            countryPicker.GestureRecognizers.Add(countryPickerTap);

            internationalBankSubSection.Children.Add(countryPicker);

            var retainerRepeater = new StackLayout();
            // BindableLayout.ItemsSource makes this StackLayout generate its children from the
            // bound collection instead of having them added by hand.
            retainerRepeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(RequestDepositReturnPageViewModel.RetainerInputItems));

            var correspondentBankRepeater = new StackLayout();
            correspondentBankRepeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(RequestDepositReturnPageViewModel.CorrespondentBankRetainerInputItems));

            var correspondentRepeater = new StackLayout();
            correspondentRepeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(RequestDepositReturnPageViewModel.CorrespondentBankRetainerInputItems));

            var submitButton = new Button();
            // Through Button.Command, the command's CanExecute result also sets whether the button
            // is enabled.
            submitButton.SetBinding(Button.CommandProperty, nameof(RequestDepositReturnPageViewModel.SubmitRequestCommand));

            // Children are stacked in the order they are added, so these calls fix the
            // top-to-bottom order of the step texts.
            firstStepSection.Children.Add(secondStepPartialReturnText);
            firstStepSection.Children.Add(thirdStepText);
            firstStepSection.Children.Add(thirdStepPartialReturnText);
            firstStepSection.Children.Add(thirdStepDealingsText);

            // The bank choices come first, then the international sub-section, the input
            // repeaters, and finally the submit button.
            newFormsSection.Children.Add(domesticBankBorder);
            newFormsSection.Children.Add(internationalBankBorder);
            newFormsSection.Children.Add(internationalBankSubSection);
            newFormsSection.Children.Add(retainerRepeater);
            newFormsSection.Children.Add(correspondentBankRepeater);
            newFormsSection.Children.Add(correspondentRepeater);
            newFormsSection.Children.Add(submitButton);

            // The ScrollView lets the long combined form scroll. Title and date stay above both
            // sections in the stack.
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        title,
                        dateLabel,
                        firstStepSection,
                        newFormsSection
                    }
                }
            };
        }
    }
}
