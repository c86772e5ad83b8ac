/*
 * Connects each control of the book-tour form to the view model through chained binding
 * extensions, with one static partial hook per control. Each hook receives the view model and the
 * control, and binds control properties to lambdas over the view model. The lambdas use
 * null-conditional access compared with true or false, so a missing manager or field gives a fixed
 * boolean instead of throwing.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Style.Views;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search
{
    /// <summary>
    /// XAML code-behind for Book Tour page
    /// </summary>
    public sealed partial class BookTourPage : BaseContentPage<BookTourPageViewModel>
    {
        /// <summary>
        /// The primary phone entry shows only once its value is dirty. It is active only while
        /// IsPhoneNumberUpdating is exactly false, so a null manager also leaves it inactive. On
        /// validation failure, the binding gets both the PhonePrimary field and
        /// ValidatePhoneNumberCommand from the view model.
        /// </summary>
        static partial void OnCreatingEntryPhonePrimary(
            BookTourPageViewModel viewModel,
            TextInputEntry entry)
        {
            entry
                .BindIsVisible(viewModel,
                    x => x?.PhoneNumberManager?.PhonePrimary?.IsDirty == true)
                .BindIsActive(viewModel,
                    x => x?.PhoneNumberManager?.IsPhoneNumberUpdating == false)
                .BindIsValidationRequired(viewModel,
                    x => x?.PhoneNumberManager?.PhonePrimary?.IsValid == false)
                .BindText(viewModel,
                    x => x?.PhoneNumberManager?.PhonePrimary?.Value)
                .BindValidationFailedCommand(viewModel,
                    x => x?.PhoneNumberManager?.PhonePrimary,
                    x => x?.ValidatePhoneNumberCommand);
        }

        /// <summary>
        /// Unlike the phone entry, this entry binds the field's Errors directly. The field has no
        /// failure command. A null AdditionalInfo gives a hidden entry with no validation request.
        /// </summary>
        static partial void OnCreatingEntryAdditionalInfo(
            BookTourPageViewModel viewModel,
            TextInputEntry entry)
        {
            entry
                .BindErrors(viewModel,
                    x => x?.AdditionalInfo?.Errors)
                .BindIsVisible(viewModel,
                    x => x?.AdditionalInfo?.IsDirty == true)
                .BindIsValidationRequired(viewModel,
                    x => x?.AdditionalInfo?.IsValid == false)
                .BindText(viewModel,
                    x => x?.AdditionalInfo?.Value);
        }

        /// <summary>
        /// Both the checked state and the details area follow view-model flags. A null view model
        /// counts as unchecked and hidden.
        /// </summary>
        static partial void OnCreatingCheckboxOffersComms(
            BookTourPageViewModel viewModel,
            Checkbox checkbox)
        {
            checkbox
                .BindIsChecked(viewModel,
                    x => x?.IsOffersCheckboxChecked == true)
                .BindIsDetailsVisible(viewModel,
                    x => x?.IsOffersCommsCheckboxVisible == true);
        }

        /// <summary>
        /// The emails, SMS, post and phone checkboxes all use IsOffersCommsCheckboxVisible, the
        /// flag that drives the offers checkbox's details. As a result they show and hide together.
        /// </summary>
        static partial void OnCreatingCheckboxOffersCommsEmails(
            BookTourPageViewModel viewModel,
            Checkbox checkbox)
        {
            checkbox
                .BindIsVisible(viewModel,
                    x => x?.IsOffersCommsCheckboxVisible == true);
        }

        static partial void OnCreatingCheckboxOffersCommsSms(
            BookTourPageViewModel viewModel,
            Checkbox checkbox)
        {
            checkbox
                .BindIsVisible(viewModel,
                    x => x?.IsOffersCommsCheckboxVisible == true);
        }

        static partial void OnCreatingCheckboxOffersCommsPost(
            BookTourPageViewModel viewModel,
            Checkbox checkbox)
        {
            checkbox
                .BindIsVisible(viewModel,
                    x => x?.IsOffersCommsCheckboxVisible == true);
        }

        static partial void OnCreatingCheckboxOffersCommsPhone(
            BookTourPageViewModel viewModel,
            Checkbox checkbox)
        {
            checkbox
                .BindIsVisible(viewModel,
                    x => x?.IsOffersCommsCheckboxVisible == true);
        }

        /// <summary>
        /// Tapping runs NavigateToPrivacyPolicyCommand, and the label text comes from
        /// AgreeToPrivacyPolicy.
        /// </summary>
        static partial void OnCreatingCheckboxPrivacyPolicy(
            BookTourPageViewModel viewModel,
            HyperlinkCheckbox checkbox)
        {
            checkbox
                .BindTapCommand(viewModel,
                    x => x?.NavigateToPrivacyPolicyCommand)
                .BindText(viewModel,
                    x => x?.AgreeToPrivacyPolicy);
        }

        /// <summary>
        /// Pressing the button runs BookTourCommand, read from the view model through the binding.
        /// </summary>
        static partial void OnCreatingButtonBookTour(
            BookTourPageViewModel viewModel,
            Button button)
        {
            button
                .BindCommand(viewModel,
                    x => x?.BookTourCommand);
        }
    }
}
