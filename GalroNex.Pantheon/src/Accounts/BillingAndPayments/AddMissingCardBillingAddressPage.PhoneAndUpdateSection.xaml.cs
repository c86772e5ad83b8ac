/*
 * Builds, in code, a vertical section holding a phone entry and an update button, both bound by
 * path names to the inherited binding context. The entry's text binds two-way to a nested phone
 * value, and leaving the entry sends its current text to a phone-validation command; the button's
 * command and label also come from the binding context.
 */
using GalroNex.Pantheon.Common.Behaviours;
using GalroNex.Pantheon.Common.Enums;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.ToolTip;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Behaviors;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Common.Services;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.ViewModels.ApplicationOverlays;
using GalroNex.Pantheon.Core.ViewModels.ApplicationOverlays.ApplicationOverlayCommands;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Constants;
using GalroNex.Pantheon.Models.ResponseModels;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.ResponseModels.Response;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMissingCardBillingAddressPage : BaseContentPage<AddMissingCardBillingAddressPageViewModel>
    {
        private void BillingOption_OnFocused(object sender, FocusEventArgs e)
        {
        }

        private View CreatePhoneAndUpdateSection()
        {
            var phoneEntry = new Entry();
            // Two-way binding writes each edit back into the Value member of the Phone object.
            phoneEntry.SetBinding(Entry.TextProperty, "Phone.Value", BindingMode.TwoWay);

            var validatePhoneBehavior = new EventToCommandBehavior { EventName = nameof(Entry.Unfocused) };
            validatePhoneBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(AddMissingCardBillingAddressPageViewModel.ValidatePhoneNumberCommand));
            // This binding's source is the entry itself, so the parameter is whatever text is
            // shown when focus leaves, e.g. "5551234".
            validatePhoneBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding(nameof(Entry.Text), source: phoneEntry));
            phoneEntry.Behaviors.Add(validatePhoneBehavior);

            var updateButton = new Button();
            // Button disables itself while the bound command's CanExecute returns false.
            updateButton.SetBinding(Button.CommandProperty, nameof(AddMissingCardBillingAddressPageViewModel.UpdateCommand));
            updateButton.SetBinding(Button.TextProperty, nameof(AddMissingCardBillingAddressPageViewModel.UpdateButtonText));

            // StackLayout stacks vertically by default, placing the entry above the button.
            return new StackLayout
            {
                Children =
                {
                    phoneEntry,
                    updateButton
                }
            };
        }
    }
}
