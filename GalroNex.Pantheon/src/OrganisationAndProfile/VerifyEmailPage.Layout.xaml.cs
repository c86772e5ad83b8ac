/*
 * Builds the email-verification page in code as one scrolling column whose parts show or hide
 * through bindings to OtpInputRequired: code entry when true, secure-link text when false.
 */
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
    using Application = Xamarin.Forms.Application;

    using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;

    public sealed partial class VerifyEmailPage : BaseContentPage<VerifyEmailPageViewModel>
    {
        /// <summary>
        /// Each DataTrigger compares OtpInputRequired with "False", so its replacement text applies
        /// only while the flag is false.
        /// </summary>
        private void InitializeComponent()
        {
            Title = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.CHECK_YOUR_EMAIL", true);
            BackgroundColor = GetResource<Color>("LightBackgroundColor");

            var inverseBoolConverter = GetResource<IValueConverter>("InverseBoolConverter");

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new DisableBounceEffect());

            var contentLayout = new StackLayout { Spacing = 0d };

            var descriptionLabel = new Label
            {
                Margin = new Thickness(16d, 16d, 16d, 30d),
                AutomationId = "DescriptionLabel"
            };
            var flowDirection = new FlowDirectionExtension
            {
                Key = GalroNex.Pantheon.Core.Common.Helpers.FlowDirectionType.StartTextAlignment
            };
            descriptionLabel.HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)flowDirection).ProvideValue(null);
            descriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "OtpInputRequired");
            descriptionLabel.Style = GetResource<Style>("BodyTextGray");
            descriptionLabel.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.DESCRIPTION");
            contentLayout.Children.Add(descriptionLabel);

            var secureLinkLabel1 = new Label
            {
                AutomationId = "DescriptionSecureLinkLabel1",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            secureLinkLabel1.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtpInputRequired", converter: inverseBoolConverter));
            secureLinkLabel1.Margin = new Thickness(30d, 30d, 30d, 0d);
            secureLinkLabel1.Style = GetResource<Style>("BodyTextGray");
            var secureLinkInterpolateBehavior = new InterpolateBehavior();
            secureLinkInterpolateBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            secureLinkInterpolateBehavior.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.DESCRIPTION_SECURE_LINK_1");
            var emailInterpolation = new Interpolation();
            emailInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_Email");
            emailInterpolation.SetBinding(Interpolation.ValueProperty, new Binding("NewEmail", BindingMode.OneWay, stringFormat: "\n{0}"));
            secureLinkInterpolateBehavior.Interpolations.Add(emailInterpolation);
            secureLinkLabel1.Behaviors.Add(secureLinkInterpolateBehavior);
            contentLayout.Children.Add(secureLinkLabel1);

            var secureLinkLabel2 = new Label
            {
                AutomationId = "DescriptionSecureLinkLabel2",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            secureLinkLabel2.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtpInputRequired", converter: inverseBoolConverter));
            secureLinkLabel2.Margin = new Thickness(30d, 16d);
            secureLinkLabel2.Style = GetResource<Style>("BodyTextGray");
            secureLinkLabel2.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.DESCRIPTION_SECURE_LINK_2");
            contentLayout.Children.Add(secureLinkLabel2);

            var secureLinkInfoLayout = new StackLayout { HorizontalOptions = LayoutOptions.Center };
            secureLinkInfoLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtpInputRequired", converter: inverseBoolConverter));
            secureLinkInfoLayout.Margin = new Thickness(30d, 0d, 30d, 30d);
            secureLinkInfoLayout.Orientation = StackOrientation.Horizontal;
            secureLinkInfoLayout.Spacing = 8d;

            var whatIsSecureLinkLabel = new Label { AutomationId = "WhatIsSecureLinkLabel" };
            whatIsSecureLinkLabel.Style = GetResource<Style>("BodyTextGray");
            whatIsSecureLinkLabel.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.TOOLTIP_HEADER_SECURE_LINK");
            secureLinkInfoLayout.Children.Add(whatIsSecureLinkLabel);

            var whatIsSecureLinkImage = new Image { AutomationId = "WhatIsSecureLinkImage" };
            whatIsSecureLinkImage.Source = GetResource<ImageSource>("SmallGreyInfoIcon");
            whatIsSecureLinkImage.VerticalOptions = LayoutOptions.End;
            var secureLinkTooltipBehavior = new TooltipBehavior();
            secureLinkTooltipBehavior.IconImageSource = GetResource<ImageSource>("SmallGreyInfoIcon");
            secureLinkTooltipBehavior.ToggledIconImageSource = GetResource<ImageSource>("SmallGreyCloseIcon");
            secureLinkTooltipBehavior.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.TOOLTIP_MESSAGE_SECURE_LINK");
            secureLinkTooltipBehavior.TooltipAware = this;
            whatIsSecureLinkImage.Behaviors.Add(secureLinkTooltipBehavior);
            secureLinkInfoLayout.Children.Add(whatIsSecureLinkImage);
            contentLayout.Children.Add(secureLinkInfoLayout);

            var codeSeparator = new HorizontalSeparatorFilled();
            codeSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            codeSeparator.SetBinding(VisualElement.IsVisibleProperty, "OtpInputRequired");
            contentLayout.Children.Add(codeSeparator);

            var confirmationCodeTextField = new TextField { AutomationId = "ConfirmationCodeTextField" };
            confirmationCodeTextField.SetBinding(BaseTextField.ErrorsProperty, "ConfirmationCode.Errors");
            confirmationCodeTextField.SetValue(BaseTextField.IsBottomBorderVisibleProperty, false);
            confirmationCodeTextField.SetBinding(BaseTextField.IsDirtyProperty, "ConfirmationCode.IsDirty");
            confirmationCodeTextField.SetBinding(BaseTextField.IsValidProperty, "ConfirmationCode.IsValid");
            confirmationCodeTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            confirmationCodeTextField.SetBinding(VisualElement.IsVisibleProperty, "OtpInputRequired");
            confirmationCodeTextField.SetValue(TextField.MaxLengthProperty, 100);
            confirmationCodeTextField.SetBinding(TextField.OnCompleteCommandProperty, "UpdateCommand");
            confirmationCodeTextField.Placeholder = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.VERIFICATION_CODE");
            confirmationCodeTextField.SetValue(TextField.ReturnTypeProperty, ReturnType.Done);
            confirmationCodeTextField.SetBinding(BaseTextField.TextProperty, "ConfirmationCode.Value");
            contentLayout.Children.Add(confirmationCodeTextField);

            contentLayout.Children.Add(new HorizontalSeparatorFilled());

            var tooltipHeaderLabel = new HeaderLabel { AutomationId = "TooltipHeaderHeaderLabel" };
            tooltipHeaderLabel.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.TOOLTIP_HEADER");
            var tooltipImage = new Image();
            tooltipImage.SetBinding(VisualElement.IsVisibleProperty, "OtpInputRequired");
            tooltipImage.Source = GetResource<ImageSource>("InfoIcon");
            var tooltipBehavior = new TooltipBehavior();
            tooltipBehavior.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.TOOLTIP_MESSAGE");
            tooltipBehavior.TooltipAware = this;
            tooltipImage.Behaviors.Add(tooltipBehavior);
            tooltipHeaderLabel.SetValue(HeaderLabel.TrailingContentProperty, tooltipImage);
            var resendHeaderTrigger = new DataTrigger(typeof(HeaderLabel))
            {
                Binding = new Binding("OtpInputRequired"),
                Value = "False"
            };
            resendHeaderTrigger.Setters.Add(new Setter
            {
                Property = HeaderLabel.TextProperty,
                Value = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.RESEND_LINK_HEADER")
            });
            tooltipHeaderLabel.Triggers.Add(resendHeaderTrigger);
            contentLayout.Children.Add(tooltipHeaderLabel);

            var emailTextField = new TextField { AutomationId = "EmailTextField" };
            emailTextField.SetValue(BaseTextField.IsDirtyProperty, true);
            emailTextField.IsEnabled = false;
            emailTextField.SetValue(BaseTextField.IsValidProperty, true);
            emailTextField.SetValue(BaseTextField.IsValidationEnabledProperty, true);
            emailTextField.SetBinding(VisualElement.IsVisibleProperty, "OtpInputRequired");
            emailTextField.SetValue(TextField.MaxLengthProperty, 128);
            emailTextField.Placeholder = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.EMAIL");
            emailTextField.SetBinding(BaseTextField.TextProperty, "NewEmail");
            contentLayout.Children.Add(emailTextField);

            var emailSeparator = new HorizontalSeparator();
            emailSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtpInputRequired", converter: inverseBoolConverter));
            contentLayout.Children.Add(emailSeparator);

            var resendLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var resendCodeButton = new CustomButton
            {
                Margin = new Thickness(16d, 0d),
                AutomationId = "ResendCodeButton"
            };
            resendCodeButton.SetBinding(Button.CommandProperty, "ResendCommand");
            resendCodeButton.HorizontalOptions = LayoutOptions.Start;
            resendCodeButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsCountdownStarted", converter: inverseBoolConverter));
            resendCodeButton.Style = GetResource<Style>("DisableableTertiaryContentButton");
            resendCodeButton.Text = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.RESEND_CODE");
            var resendLinkTrigger = new DataTrigger(typeof(CustomButton))
            {
                Binding = new Binding("OtpInputRequired"),
                Value = "False"
            };
            resendLinkTrigger.Setters.Add(new Setter
            {
                Property = Button.TextProperty,
                Value = Translate("ORGANISATION_AND_PROFILE.VERIFY_EMAIL_PAGE.RESEND_LINK")
            });
            resendCodeButton.Triggers.Add(resendLinkTrigger);
            resendLayout.Children.Add(resendCodeButton);

            var circleCountdown = new CircleCountdown { Margin = new Thickness(16d, 0d) };
            circleCountdown.SetBinding(Element.AutomationIdProperty, new Binding("IsCountdownStarted", stringFormat: "{0}CircleCountDown"));
            circleCountdown.SetBinding(CircleCountdown.CompletedCommandProperty, "CountdownCompletedCommand");
            circleCountdown.HorizontalOptions = LayoutOptions.EndAndExpand;
            circleCountdown.SetBinding(CircleCountdown.IsStartedProperty, "IsCountdownStarted");
            circleCountdown.SetBinding(CircleCountdown.DurationProperty, "ResendCodeTimeoutInSeconds");
            resendLayout.Children.Add(circleCountdown);
            contentLayout.Children.Add(resendLayout);

            var fillSeparator = new HorizontalSeparatorFilled();
            fillSeparator.SetValue(HorizontalSeparatorFilled.SeparatorHeightProperty, -1);
            fillSeparator.SetValue(HorizontalSeparatorFilled.SeparatorVerticalOptionsProperty, LayoutOptions.FillAndExpand);
            contentLayout.Children.Add(fillSeparator);

            var updateButton = new Button
            {
                Margin = new Thickness(16d, 30d, 16d, 40d),
                AutomationId = "UpdateButton"
            };
            updateButton.SetBinding(Button.CommandProperty, "UpdateCommand");
            updateButton.Style = GetResource<Style>("PrimaryButton");
            updateButton.Text = Translate("ORGANISATION_AND_PROFILE.UPDATE_EMAIL_PAGE.UPDATE", true);
            var openEmailTrigger = new DataTrigger(typeof(Button))
            {
                Binding = new Binding("OtpInputRequired"),
                Value = "False"
            };
            openEmailTrigger.Setters.Add(new Setter
            {
                Property = Button.TextProperty,
                Value = Translate("GENERAL.OPEN_EMAIL_APP", true)
            });
            updateButton.Triggers.Add(openEmailTrigger);
            contentLayout.Children.Add(updateButton);

            scrollView.Content = contentLayout;
            Content = scrollView;
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension { Key = key, IsUppercase = isUppercase };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static T GetResource<T>(string key)
        {
            // A missing key or a value of another type makes this throw, so every key used above
            // must exist in the application resources.
            return (T)Application.Current.Resources[key];
        }
    }
}
