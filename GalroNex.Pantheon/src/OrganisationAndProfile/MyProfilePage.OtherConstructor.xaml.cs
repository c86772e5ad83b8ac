/*
 * Builds the profile page's controls in code, binding each control to a view model property named
 * by nameof, and stacks them in a scrolling column. The constructor first builds the layout, then
 * fills in the app version and points the password and settings commands at two methods here. Both
 * methods follow one pattern: await a profile manager call that shows another screen, then copy
 * the returned profile data into the view model only when its success flag reads "true".
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Resources;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    [XamlFilePath("OrganisationAndProfile\\MyProfilePage.xaml")]
    public sealed partial class MyProfilePage : BaseContentPage<MyProfilePageViewModel>
    {
        public MyProfilePage()
        {
            BuildLayout();

            // AppVersion is set only when the version string is non-empty; otherwise it keeps
            // whatever value the view model already holds.
            if (AppInfo.VersionString != string.Empty)
            {
                this.ViewModel.AppVersion = AppInfo.VersionString;
            }

            // The password and settings buttons built above bind to these two properties, so these
            // assignments supply the handlers they run.
            ViewModel.PasswordCommand = new AsyncCommand(ShowPasswordSettings);
            ViewModel.SettingsCommand = new AsyncCommand(SettingsReset);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void BuildLayout()
        {
            var passwordButton = new Button();
            passwordButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.PasswordCommand));
            // The password button shows only while HasEditEmailAndPasswordPermission is true; the
            // remaining buttons without an IsVisible binding stay visible.
            passwordButton.SetBinding(VisualElement.IsVisibleProperty, nameof(MyProfilePageViewModel.HasEditEmailAndPasswordPermission));

            var settingsButton = new Button();
            settingsButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.SettingsCommand));
            settingsButton.SetBinding(Button.TextProperty, nameof(MyProfilePageViewModel.MySettingsText));

            var paymentMethodsButton = new Button();
            paymentMethodsButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.PersonalPaymentMethodsCommand));
            paymentMethodsButton.SetBinding(VisualElement.IsVisibleProperty, nameof(MyProfilePageViewModel.IsPaymentsAvailable));
            paymentMethodsButton.SetBinding(Button.TextProperty, nameof(MyProfilePageViewModel.MyPaymentMethodsText));

            var securityPreferencesButton = new Button();
            securityPreferencesButton.SetBinding(VisualElement.IsVisibleProperty, nameof(MyProfilePageViewModel.IsSecurityPreferencesAccessible));
            securityPreferencesButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.SecurityPreferencesCommand));

            var deleteAppProfileButton = new Button();
            deleteAppProfileButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.DeleteAppProfileCommand));

            var callDivertButton = new Button();
            callDivertButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.CallDivertCommand));

            var callDivertEditButton = new Button();
            callDivertEditButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.CallDivertEditCommand));

            // Grouping the two call divert buttons in one row lets a single IsVisible binding show
            // or hide both together.
            var callDivertRow = new StackLayout
            {
                Children = { callDivertButton, callDivertEditButton }
            };
            callDivertRow.SetBinding(VisualElement.IsVisibleProperty, nameof(MyProfilePageViewModel.IsCallDivertAvailable));

            var callDivertSeparator = new BoxView { HeightRequest = 1 };
            // The separator is bound to the same flag as the row, so the dividing line disappears
            // whenever the call divert controls do.
            callDivertSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(MyProfilePageViewModel.IsCallDivertAvailable));

            var privacyPolicyButton = new Button();
            privacyPolicyButton.SetBinding(BindableObject.BindingContextProperty, ".");
            privacyPolicyButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.PrivacyPolicyCommand));
            privacyPolicyButton.SetBinding(Button.TextProperty, nameof(MyProfilePageViewModel.PrivacyPolicyLabel));

            var logOutButton = new Button();
            logOutButton.SetBinding(Button.CommandProperty, nameof(MyProfilePageViewModel.LogOutCommand));

            var appVersionLabel = new Label();
            appVersionLabel.SetBinding(Label.TextProperty, nameof(MyProfilePageViewModel.AppVersion));

            // The order of Children is the top-to-bottom order on screen; the ScrollView lets the
            // column scroll when it is taller than the page.
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        passwordButton,
                        settingsButton,
                        paymentMethodsButton,
                        securityPreferencesButton,
                        deleteAppProfileButton,
                        callDivertRow,
                        callDivertSeparator,
                        privacyPolicyButton,
                        logOutButton,
                        appVersionLabel
                    }
                }
            };
        }

        private async Task ShowPasswordSettings()
        {
            // Awaits the password settings screen and receives the profile data it returns.
            var profileData = await ViewModel.MyProfileManager.ShowPasswordSettingsPage();

            // The check is an exact string comparison, so a flag of "True" or "false" leaves
            // MyProfileData unchanged, just like a failed update.
            if (profileData.result.success == "true")
            {
                this.ViewModel.MyProfileData = profileData;

            }


        }

        private async Task SettingsReset()
        {
            // Same pattern as ShowPasswordSettings, but the data comes from the profile page; only
            // a success flag of exactly "true" replaces MyProfileData.
            var profileData = await ViewModel.MyProfileManager.ShowProfilePage();

            if (profileData.result.success == "true")
            {
                this.ViewModel.MyProfileData = profileData;

            }



        }       

    }
}
