/*
 * Builds the call answering settings screen in code as a scrolling vertical stack bound to the
 * view model's current configuration, commands and contact items. Page resources hold converters
 * and a contact template. Fixed text comes from Translate, and styles and colours come from
 * GetStaticResource.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Extensions;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.Converters;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Components = GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// The page that can show the info/edit call answering settings.
    /// </summary>
    public sealed partial class CallAnsweringSettingsPage : BaseContentPage<CallAnsweringSettingsPageViewModel>
    {
        /// <summary>
        /// Resources is assigned before any lookup so that page keys such as MaxText500 resolve.
        /// Instructions longer than 500 characters show the expand buttons, and the collapsed label
        /// shows a truncated copy.
        /// </summary>
        private void InitializeComponent()
        {
            root = this;

            var resources = new ResourceDictionary();
            resources.Add("ContactConfigurationTemplate", new DataTemplate(LoadContactConfigurationTemplate));
            resources.Add("ListNotNullOrEmptyConverter", new ListIsNotNullOrEmptyConverter());
            resources.Add("ListIsNullOrEmptyConverter", new ListIsNullOrEmptyConverter());
            resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());
            resources.Add("NullOrEmptyConverter", new IsNullOrEmptyConverter());
            resources.Add("TextMaxLengthConverter", new TextMaxLengthConverter { HasTailTruncation = true });
            resources.Add("MaxText500", 500);
            Resources = resources;

            SetBinding(TitleProperty, "Title");
            AutomationId = "CallAnsweringSettingsPage";
            BackgroundColor = (Color)GetStaticResource("LightBackgroundColor");

            var mainLayout = new StackLayout
            {
                AutomationId = "MainLayout",
                BackgroundColor = (Color)GetStaticResource("LightBackgroundColor"),
                Orientation = StackOrientation.Vertical,
                Spacing = 0d
            };

            var phoneNumberPicker = new Components.Picker();
            phoneNumberPicker.AutomationId = "PhoneNumberPicker";
            phoneNumberPicker.SetBinding(Components.Picker.CommandProperty, "SelectPhoneNumberCommand");
            phoneNumberPicker.SetValue(Components.Picker.IsBottomBorderVisibleProperty, true);
            phoneNumberPicker.SetBinding(Components.Picker.IsRightChevronIconVisibleProperty, "CanChangePhoneNumber");
            phoneNumberPicker.SetValue(Components.Picker.IsTopBorderVisibleProperty, false);
            phoneNumberPicker.SetBinding(Components.Picker.SelectedTextProperty, "CurrentCcaConfiguration.DdiNumber");
            phoneNumberPicker.SetValue(Components.Picker.SelectedTextLineBreakModeProperty, LineBreakMode.TailTruncation);
            phoneNumberPicker.Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.PHONE_NUMBER");
            phoneNumberPicker.SetValue(Components.Picker.TextLineBreakModeProperty, LineBreakMode.TailTruncation);
            mainLayout.Children.Add(phoneNumberPicker);

            var viewReportButton = new Button
            {
                Margin = new Thickness(16d, 0d, 16d, 16d),
                AutomationId = "ViewReportButton",
                IsVisible = false,
                Style = (Style)GetStaticResource("SecondaryButton"),
                Text = Translate("ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_SETTINGS_PAGE.VIEW_REPORT", true),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            viewReportButton.SetBinding(Button.CommandProperty, "OpenCallAnsweringReportCommand");
            mainLayout.Children.Add(viewReportButton);

            var phoneInfoLabel = new Label
            {
                Margin = new Thickness(16d, 10d),
                AutomationId = "PhoneInfoLabel",
                Style = (Style)GetStaticResource("SmallTextGray"),
                Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.INFO_PHONE_NUMBER_NOT_ACTIVE")
            };
            phoneInfoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "CurrentCcaConfiguration.IsActiveDdiNumber",
                converter: (IValueConverter)GetStaticResource("InverseBoolConverter"))
            {
                FallbackValue = "False"
            });
            mainLayout.Children.Add(phoneInfoLabel);

            var greetingTextView = new Components.TextView();
            greetingTextView.Title = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.GREETING");
            greetingTextView.AutomationId = "GreetingTextView";
            greetingTextView.HorizontalOptions = LayoutOptions.StartAndExpand;
            greetingTextView.TargetEmptyNullValue = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.MISSING_INFORMATION");
            greetingTextView.SetBinding(Components.TextView.TextProperty, "CurrentCcaConfiguration.Greeting");
            mainLayout.Children.Add(greetingTextView);

            var instructionsLayout = new StackLayout
            {
                IsVisible = false,
                Spacing = 0d
            };

            var instructionsTitleLabel = new Label
            {
                Margin = new Thickness(16d, 15d, 16d, 0d),
                AutomationId = "InstructionsTitleLabel",
                Style = (Style)GetStaticResource("PickerLabel"),
                Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.INSTRUCTIONS")
            };
            instructionsLayout.Children.Add(instructionsTitleLabel);

            var instructionsExpandableView = new Components.ExpandableView();
            instructionsExpandableView.Margin = new Thickness(16d, 5d, 16d, 0d);
            instructionsExpandableView.AutomationId = "InstructionsExpandableView";
            instructionsExpandableView.BaseButtonText = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.SHOW_MORE");
            instructionsExpandableView.ButtonHorizontalOptions = LayoutOptions.Start;
            instructionsExpandableView.ExpandedButtonText = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.SHOW_LESS");
            instructionsExpandableView.SetValue(Components.ExpandableView.IsSeparatorVisibleProperty, false);
            instructionsExpandableView.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "CurrentCcaConfiguration.SpecialInstructions",
                converter: (IValueConverter)GetStaticResource("NotNullOrEmptyConverter")));
            var longInstructionsConverter = new CompareConverter
            {
                ComparisonOperator = CompareConverter.OperatorType.Greater,
                ComparingValue = (IComparable)GetStaticResource("MaxText500")
            };
            instructionsExpandableView.SetBinding(Components.ExpandableView.ShowButtonsProperty, new Binding(
                "CurrentCcaConfiguration.SpecialInstructions.Length",
                converter: longInstructionsConverter));

            var baseInstructionsLabel = new Label
            {
                AutomationId = "BaseInstructionsLabel",
                Style = (Style)GetStaticResource("TextGray"),
                TextColor = (Color)GetStaticResource("DarkTextColor")
            };
            baseInstructionsLabel.SetBinding(Label.TextProperty, new Binding(
                "CurrentCcaConfiguration.SpecialInstructions",
                converter: (IValueConverter)GetStaticResource("TextMaxLengthConverter"),
                converterParameter: GetStaticResource("MaxText500")));
            instructionsExpandableView.SetValue(Components.ExpandableView.BaseContentProperty, baseInstructionsLabel);

            var expandedInstructionsLabel = new Label
            {
                AutomationId = "ExpandedInstructionsLabel",
                Style = (Style)GetStaticResource("TextGray"),
                TextColor = (Color)GetStaticResource("DarkTextColor")
            };
            expandedInstructionsLabel.SetBinding(Label.TextProperty, "CurrentCcaConfiguration.SpecialInstructions");
            instructionsExpandableView.SetValue(Components.ExpandableView.ExpandedContentProperty, expandedInstructionsLabel);
            instructionsLayout.Children.Add(instructionsExpandableView);

            var instructionsErrorLabel = new Label
            {
                Margin = new Thickness(16d, 5d, 16d, 15d),
                AutomationId = "InstructionsErrorLabel",
                Style = (Style)GetStaticResource("PickerSelectedLabel"),
                Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.MISSING_INFORMATION"),
                TextColor = (Color)GetStaticResource("ErrorColor")
            };
            instructionsErrorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "CurrentCcaConfiguration.SpecialInstructions",
                converter: (IValueConverter)GetStaticResource("NullOrEmptyConverter")));
            instructionsLayout.Children.Add(instructionsErrorLabel);
            instructionsLayout.Children.Add(new Components.HorizontalSeparator());
            mainLayout.Children.Add(instructionsLayout);

            var descriptionTextView = new Components.TextView();
            descriptionTextView.Title = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.DESCRIPTION");
            descriptionTextView.AutomationId = "DescriptionTextView";
            descriptionTextView.TargetEmptyNullValue = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.MISSING_INFORMATION");
            descriptionTextView.SetBinding(Components.TextView.TextProperty, "CurrentCcaConfiguration.ShortDescription");
            mainLayout.Children.Add(descriptionTextView);

            var websiteTextView = new Components.TextView();
            websiteTextView.Title = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.WEBSITE");
            websiteTextView.AutomationId = "WebsiteTextView";
            websiteTextView.TargetEmptyNullValue = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.MISSING_INFORMATION");
            websiteTextView.SetBinding(Components.TextView.TextProperty, "CurrentCcaConfiguration.Website");
            mainLayout.Children.Add(websiteTextView);

            var editDetailsButton = new Button
            {
                Margin = new Thickness(16d),
                AutomationId = "EditDetailsButton",
                Style = (Style)GetStaticResource("PrimaryButton"),
                Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.EDIT_DETAILS", true)
            };
            editDetailsButton.SetBinding(Button.CommandProperty, "EditDetailsCommand");
            mainLayout.Children.Add(editDetailsButton);

            var filledSeparator = new Components.HorizontalSeparatorFilled();
            filledSeparator.SetValue(Components.HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            mainLayout.Children.Add(filledSeparator);

            var headerLabel = new Components.HeaderLabel();
            headerLabel.AutomationId = "HeaderLabel";
            headerLabel.Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.GRID_TITLE");
            mainLayout.Children.Add(headerLabel);

            var contactsSettingsButton = new Components.MultilineButton();
            contactsSettingsButton.Margin = new Thickness(16d, -16d, 16d, 0d);
            contactsSettingsButton.AutomationId = "ContactsSettingsButton";
            contactsSettingsButton.SetBinding(Button.CommandProperty, "OpenContactsSettingsCommand");
            contactsSettingsButton.HeightRequest = -1d;
            contactsSettingsButton.HorizontalOptions = LayoutOptions.Start;
            contactsSettingsButton.Style = (Style)GetStaticResource("TertiaryHeaderButton");
            contactsSettingsButton.Text = Translate("ACCOUNT.SERVICE_SETTINGS.CALL_ANSWERING_SETTINGS_PAGE.EDIT_CONTACTS", true);
            contactsSettingsButton.VerticalOptions = LayoutOptions.Start;
            mainLayout.Children.Add(contactsSettingsButton);

            mainLayout.Children.Add(new Components.HorizontalSeparator());

            var contactsCollection = new StackLayout
            {
                AutomationId = "ContactsCollection",
                Spacing = 0d
            };
            BindableLayout.SetItemTemplate(contactsCollection, (DataTemplate)GetStaticResource("ContactConfigurationTemplate"));
            contactsCollection.SetBinding(BindableLayout.ItemsSourceProperty, "Items");
            mainLayout.Children.Add(contactsCollection);

            Content = new ScrollView
            {
                Content = mainLayout
            };
        }

        /// <summary>
        /// A page resource takes precedence over an application resource with the same key. When
        /// neither has the key, null is returned.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension
            {
                Key = key,
                IsUppercase = isUppercase
            };
            // The markup extension is called directly with a null service provider.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
