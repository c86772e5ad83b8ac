/*
 * Builds the direct debit page's controls in code and binds each one by property name to the
 * page's view model, whose commands handle downloading instructions, picking a file and moving on.
 * Form fields come from the model's Fields collection and are drawn through a template selector.
 * All content stays hidden until the model reports it is initialized.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Common.Converters;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Common.TemplateSelectors;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
    {
        private void BuildLayout()
        {
            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, nameof(DirectDebitPageViewModel.DirectDebitTitle));

            var languageDescriptionLabel = new Label();
            // IsVisibleProperty is the inherited VisualElement property, applied here to the
            // label, so it shows only while ShowLanguageDescription is true.
            languageDescriptionLabel.SetBinding(IsVisibleProperty, nameof(DirectDebitPageViewModel.ShowLanguageDescription));

            var fieldsLayout = new StackLayout();
            // Each item in Fields gets its template from this selector. The selector holds an
            // input template, built by a loader that is given this page as its parent value, and a
            // picker template from LoadDataTemplate.
            BindableLayout.SetItemTemplateSelector(fieldsLayout, new DirectDebitItemTemplateSelector { InputTemplate = new DataTemplate(new InputTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate), PickerTemplate = LoadDataTemplate() });
            fieldsLayout.SetBinding(BindableLayout.ItemsSourceProperty, nameof(DirectDebitPageViewModel.Fields));

            var downloadButton = new Button();
            downloadButton.SetBinding(Button.CommandProperty, nameof(DirectDebitPageViewModel.DownloadInstructionsCommand));

            var pickFileButton = new Button();
            pickFileButton.SetBinding(Button.CommandProperty, nameof(DirectDebitPageViewModel.PickFileCommand));
            pickFileButton.SetBinding(Button.TextProperty, nameof(DirectDebitPageViewModel.FilePickerText));

            var selectedFileLabel = new Label();
            selectedFileLabel.SetBinding(Label.TextProperty, nameof(DirectDebitPageViewModel.SelectedFileName));

            var confirmCheckBox = new CheckBox();
            // TwoWay binding means ticking the box writes InstructionConfirmed back to the view
            // model, rather than only showing its value.
            confirmCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(DirectDebitPageViewModel.InstructionConfirmed), BindingMode.TwoWay);

            var nextButton = new Button();
            nextButton.SetBinding(Button.CommandProperty, nameof(DirectDebitPageViewModel.NextCommand));

            var contentLayout = new StackLayout
            {
                Children =
                {
                    titleLabel,
                    languageDescriptionLabel,
                    fieldsLayout,
                    downloadButton,
                    pickFileButton,
                    selectedFileLabel,
                    confirmCheckBox,
                    nextButton
                }
            };
            // Hides the whole form, including the Next button, until Initialized is true. The
            // surrounding scroll view is still present while the form is hidden.
            contentLayout.SetBinding(IsVisibleProperty, nameof(DirectDebitPageViewModel.Initialized));

            Content = new ScrollView
            {
                Content = contentLayout
            };
        }
    }
}
