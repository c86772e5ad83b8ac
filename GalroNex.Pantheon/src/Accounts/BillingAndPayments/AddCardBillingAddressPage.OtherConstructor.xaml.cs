/*
 * The page wires a card billing-address form to its view model in code. It binds the postcode, the
 * secondary phone number, the authorization description, the additional agreements and two
 * checkboxes. The constructor builds the XAML tree and applies the bindings, then runs
 * InitializeComponents through the base crash-capturing helper and places the toolbar.
 * InitializeAsync loads the agreements details after the base initialization. The locate-address
 * click handler is attached in the constructor and re-attached on each appearance, and it
 * normalizes the postcode held in the view model.
 */
using System.Threading.Tasks;

using Essential.Diagnostics;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Mobile.Core.Constants;

using Xamarin.CommunityToolkit.Behaviors;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Core.Extensions;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    /// <summary>
    /// Class which defines the <see cref="AddCardBillingAddressPage"/> behaviour.
    /// </summary>
    [XamlFilePath("Accounts\\BillingAndPayments\\AddCardBillingAddressPage.xaml")]
    public sealed partial class AddCardBillingAddressPage : BaseContentPage<AddCardBillingAddressPageViewModel>
    {
        public AddCardBillingAddressPage()
        {
            // This must run before ApplyBindings, because the named controls the bindings use are
            // assigned by the generated InitializeComponent.
            InitializeComponent();
            ApplyBindings();
            CaptureCrashAndSuppress(this.InitializeComponents, AppConstants.AddCardBillingAddressPageCaptureTag);
            SetToolbarPlacement(ToolbarHeaderPlacement);
            // OnAppearing removes this subscription before adding its own, so the handler stays
            // attached once rather than twice after the first appearance.
            LocateAddress.Clicked += OnLocateAddressClicked;
        }

        ///<inheritdoc/>
        protected override async Task InitializeAsync()
        {
            // The agreements details are requested only after the base initialization completes,
            // and ConfigureAwait(true) resumes each step on the captured context.
            await base.InitializeAsync().ConfigureAwait(true);
            await ViewModel.InitializeAdditionalAgreementsDetailsAsync().ConfigureAwait(true);
        }

        ///<inheritdoc/>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Reattaches the handler detached in OnDisappearing without subscribing it twice.
            LocateAddress.Clicked -= OnLocateAddressClicked;
            LocateAddress.Clicked += OnLocateAddressClicked;
        }

        ///<inheritdoc/>
        protected override void OnDisappearing()
        {
            LogHelper.WriteEnterMethod();

            // Detaches the handler; OnAppearing attaches it again.
            LocateAddress.Clicked -= OnLocateAddressClicked;

            base.OnDisappearing();

            LogHelper.WriteExitMethod();
        }

        /// <summary>
        /// Binds the page controls to the view model.
        /// </summary>
        private void ApplyBindings()
        {
            // Binding paths are plain strings resolved against the binding context at run time, so
            // a misspelled path fails silently instead of at compile time. TwoWay lets typed text
            // reach Postcode.Value, which OnLocateAddressClicked reads and rewrites.
            PostcodeEntry.SetBinding(Entry.TextProperty, "BillingAddressManager.Postcode.Value", BindingMode.TwoWay);

            PhoneCountryPickerTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(AddCardBillingAddressPageViewModel.PhoneCountryPickerCommand));
            PhoneDialCodeLabel.SetBinding(Label.TextProperty, "PhoneNumberManager.PhoneSecondaryCountry.DialCode");
            PhoneErrorsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "PhoneNumberManager.PhoneSecondary.Errors");
            PhoneFlagImage.SetBinding(Image.SourceProperty, "PhoneNumberManager.PhoneSecondaryCountry.FlagImageName");
            // The error list is shown only once PhoneSecondary is dirty, so no errors appear
            // before the user edits the number.
            PhoneErrorsLayout.SetBinding(VisualElement.IsVisibleProperty, "PhoneNumberManager.PhoneSecondary.IsDirty");
            PhoneNumberUpdatingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "PhoneNumberManager.IsPhoneNumberUpdating");
            PhoneNumberValidIcon.SetBinding(VisualElement.IsVisibleProperty, "PhoneNumberManager.PhoneSecondary.IsValid");
            PhoneNumberEntry.SetBinding(Entry.TextProperty, "PhoneNumberManager.PhoneSecondary.Value", BindingMode.TwoWay);
            PhoneNumberEntry.SetBinding(Entry.ReturnCommandProperty, nameof(AddCardBillingAddressPageViewModel.ValidatePhoneNumberCommand));
            // The return command gets the entry's own current Text as its parameter, not the view
            // model's value.
            PhoneNumberEntry.SetBinding(Entry.ReturnCommandParameterProperty, new Binding(nameof(Entry.Text), source: PhoneNumberEntry));

            AuthorizationDescriptionTitle.SetBinding(VisualElement.IsVisibleProperty, "PaymentManager.ShouldShowAuthorizationDescription");
            AuthorizationDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "PaymentManager.ShouldShowAuthorizationDescription");
            AuthorizationDescriptionLabel.SetBinding(Label.TextProperty, "PaymentManager.AuthorizationDescription");

            AdditionalAgreementsView.SetBinding(VisualElement.IsVisibleProperty, nameof(AddCardBillingAddressPageViewModel.ShowAdditionalAgreements), BindingMode.TwoWay);

            // The behavior invokes the bound command on every CheckedChanged. That includes
            // changes pushed in by the two-way IsChecked binding set just below, not only user
            // taps.
            var monthlyInvoicesBehavior = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
            monthlyInvoicesBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(AddCardBillingAddressPageViewModel.IsMonthlyInvociesPaymentsChangedCommand));
            MonthlyInvoicesCheckBox.Behaviors.Add(monthlyInvoicesBehavior);
            MonthlyInvoicesCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(AddCardBillingAddressPageViewModel.IsMonthlyInvociesPaymentsChecked), BindingMode.TwoWay);

            // This follows the same pattern as the monthly invoices checkbox, pairing a change
            // command with a two-way IsChecked binding.
            var policiesBehavior = new EventToCommandBehavior { EventName = nameof(CheckBox.CheckedChanged) };
            policiesBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(AddCardBillingAddressPageViewModel.ArePoliciesCheckedChangedCommand));
            PoliciesCheckBox.Behaviors.Add(policiesBehavior);
            PoliciesCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(AddCardBillingAddressPageViewModel.ArePoliciesChecked), BindingMode.TwoWay);
        }

        /// <summary>
        /// Occurs when locate address is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnLocateAddressClicked(object sender, System.EventArgs e)
        {
            // Only trailing spaces are removed and leading ones are kept, and ToUpper uses the
            // current culture. For example, "ab1 2cd  " becomes "AB1 2CD", and the two-way binding
            // then shows the result in PostcodeEntry.
            ViewModel.BillingAddressManager.Postcode.Value = ViewModel.BillingAddressManager.Postcode.Value.TrimEnd(' ').ToUpper();
        }
    }
}
