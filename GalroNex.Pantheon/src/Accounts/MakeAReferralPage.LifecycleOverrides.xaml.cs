/*
 * Connects the referral page's controls to its view-model through behaviors each time the page
 * appears, and detaches them again in ReleaseBehaviors using the same control and property pairs.
 * Once the view-model is bound, a primary phone number that was being updated and is still invalid
 * but not blank gets revalidated in the entry. Each binding is made only when its view-model
 * member is present.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Diagnostics.Abstractions.Contracts;
using NLog;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class MakeAReferralPage : BaseContentPage<MakeAReferralPageViewModel>
	{
		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public MakeAReferralPage()
		{

		}
		#endregion

		#region Inherited Methods

		public override void OnViewModelBoundAndReady()
		{
            // Requires all three conditions: an update in progress, a primary number marked
            // invalid, and a non-blank value to validate.
            if (ViewModel.PhoneNumberManager?.IsPhoneNumberUpdating == true
                && ViewModel.PhoneNumberManager?.PhonePrimary.IsValid == false
                && string.IsNullOrWhiteSpace(ViewModel.PhoneNumberManager?.PhonePrimary.Value) == false)
            {
                ValidatePhoneNumberEntry(ViewModel.PhoneNumberManager.PhonePrimary.Value);
                // Clearing the flag after validating stops the same number from being revalidated
                // the next time the view-model is bound.
                ViewModel.PhoneNumberManager.IsPhoneNumberUpdating = false;
            }
        }

        protected override void SendAppearingWithBehaviors()
        {
			SendAppearing();

			if (ViewModel?.ValidatePhoneNumberCommand != null)
			{
				BindBehavior(PhoneNumber.PhoneNumberValidatedBehavior, PhoneNumberValidatedBehavior.PhoneNumberValidatedCommandProperty, ViewModel.ValidatePhoneNumberCommand);
			}

            if (ViewModel?.SearchWithSuggestionsContext != null)
            {
                BindBehavior(CentreSearch.CentreSearchBehaviour, CentreSearchBehaviour.SearchWithSuggestionsContextProperty, ViewModel.SearchWithSuggestionsContext);
            }

            if (ViewModel?.IsTermsAndConditionsChecked != null)
            {
                // The callback copies the checkbox state back into the view-model whenever the
                // behavior reports a change, so ticking the box sets IsTermsAndConditionsChecked
                // to true.
                BindBehavior(TermsAndConditionsCheckbox, CheckBoxBehavior.IsCheckedProperty, ViewModel, (bindable, value) =>
                {
                    if (bindable is MakeAReferralPageViewModel bindableVM)
                        bindableVM.IsTermsAndConditionsChecked = value;
                }, BindingMode.TwoWay);
            }

            if (ViewModel?.TermsAndConditionCommand != null)
            {
                BindBehavior(TermsAndConditionsText, CommandBehavior.CommandProperty, ViewModel.TermsAndConditionCommand);
            }

            if (ViewModel?.SubmitReferralCommand != null)
            {
                BindBehavior(SubmitButton, CommandBehavior.CommandProperty, ViewModel.SubmitReferralCommand);
            }

            if (ViewModel?.CanExecuteSubmitReferralCommand != null)
            {
                // The busy state is inverted: while the button reports busy (true),
                // CanExecuteSubmitReferralCommand becomes false, and it becomes true again when
                // busy clears.
                BindBehavior(SubmitButton, ButtonBusyBehavior.IsBusyProperty, ViewModel, (bindable, value) =>
                {
                    if (bindable is MakeAReferralPageViewModel bindableVM)
                        bindableVM.CanExecuteSubmitReferralCommand = !value;
                });
            }
        }

        protected override void ReleaseBehaviors()
		{
			// Each release uses the same control and property as its bind in
			// SendAppearingWithBehaviors. SubmitButton carries two behaviors, so it is released
			// twice, once per property.
			Release(PhoneNumber.PhoneNumberValidatedBehavior, PhoneNumberValidatedBehavior.PhoneNumberValidatedCommandProperty);
            Release(CentreSearch.CentreSearchBehaviour, CentreSearchBehaviour.SearchWithSuggestionsContextProperty);
            Release(TermsAndConditionsCheckbox, CheckBoxBehavior.IsCheckedProperty);
            Release(TermsAndConditionsText, CommandBehavior.CommandProperty);
            Release(SubmitButton, CommandBehavior.CommandProperty);
            Release(SubmitButton, ButtonBusyBehavior.IsBusyProperty);
        }
        #endregion
    }
}
