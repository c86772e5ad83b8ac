/*
 * Builds the registration-completed page in code: a header with a logo and skip link, a success
 * message, and then either a product-plan carousel or a login button, depending on whether
 * ProductPlans is empty.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RegistrationCompletedPage : BaseContentPage<RegistrationCompletedPageViewModel>
    {
        private RegistrationCompletedPage page;
        private CardCarouselComponent carousel;

        /// <summary>
        /// Resources must be assigned before the skip label reads TextIconStyle and the carousel
        /// reads ProductPlanItemTemplate from it.
        /// </summary>
        private void InitializeComponent()
        {
            object Resource(string key) => Application.Current.Resources[key];
            string Translate(string key) => (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);

            page = this;
            carousel = new CardCarouselComponent();

            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            ((INameScope)nameScope).RegisterName("page", this);
            if (StyleId == null)
            {
                StyleId = "page";
            }
            ((INameScope)nameScope).RegisterName("carousel", carousel);
            if (carousel.StyleId == null)
            {
                carousel.StyleId = "carousel";
            }

            var listNullOrEmptyConverter = new ListIsNullOrEmptyConverter();
            var listNotNullOrEmptyConverter = new ListIsNotNullOrEmptyConverter();

            var textIconStyle = new Style(typeof(Label));
            textIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Resource("PrimaryColor") });
            textIconStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = new DynamicResource("LatoRegular") });
            textIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            textIconStyle.Setters.Add(new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Underline });

            Resources = new ResourceDictionary
            {
                { "ListNullOrEmptyConverter", listNullOrEmptyConverter },
                { "ListNotNullOrEmptyConverter", listNotNullOrEmptyConverter },
                { "ProductPlanItemTemplate", new DataTemplate(CreatePlanItemView) },
                { "TextIconStyle", textIconStyle }
            };

            BackgroundColor = (Color)Resource("LightBackgroundColor");
            SetValue(CommonContentPage.IsOverlayVisibleProperty, true);
            SetValue(CommonContentPage.NavigationBarOverlayHorizontalOptionsProperty, LayoutOptions.FillAndExpand);

            var skipToLoginLabel = new Label
            {
                Style = (Style)Resources["TextIconStyle"],
                Text = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.SKIP_TO_LOGIN")
            };
            var skipTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("UseRegistrationToken"),
                Value = "False"
            };
            skipTrigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.SKIP")
            });
            skipToLoginLabel.Triggers.Add(skipTrigger);

            var skipToLoginIcon = new Image
            {
                RotationY = (double)((IMarkupExtension)new FlowDirectionExtension
                {
                    Key = GalroNex.Pantheon.Core.Common.Helpers.FlowDirectionType.Rotation
                }).ProvideValue(null),
                Source = new FontImageSource
                {
                    FontFamily = (string)Resource("PantheonIcons"),
                    Glyph = "\uE98C",
                    Size = 20,
                    Color = (Color)Resource("PrimaryColor")
                }
            };

            var skipToLoginLayout = new StackLayout
            {
                Margin = (Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension
                {
                    Value = new Thickness(0, 0, 15, 0)
                }).ProvideValue(null),
                AutomationId = "SkipToLoginButton",
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                Spacing = 3,
                VerticalOptions = LayoutOptions.Center
            };
            skipToLoginLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductPlans", converter: listNotNullOrEmptyConverter));
            var skipToLoginTap = new TapGestureRecognizer();
            skipToLoginTap.SetBinding(TapGestureRecognizer.CommandProperty, "LoginCommand");
            skipToLoginLayout.GestureRecognizers.Add(skipToLoginTap);
            skipToLoginLayout.Children.Add(skipToLoginLabel);
            skipToLoginLayout.Children.Add(skipToLoginIcon);

            var navigationBarOverlay = new Grid();
            navigationBarOverlay.Children.Add(new LogoView
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            });
            navigationBarOverlay.Children.Add(skipToLoginLayout);
            SetValue(CommonContentPage.NavigationBarOverlayProperty, navigationBarOverlay);

            var successIcon = new Image
            {
                Margin = new Thickness(0, 15, 0, 0),
                AutomationId = "RegistrationSuccessfulIcon",
                Source = new FontImageSource
                {
                    FontFamily = (string)Resource("PantheonIcons"),
                    Glyph = "\uE960",
                    Size = 40,
                    Color = (Color)Resource("BannerSuccessStrokeColor")
                }
            };

            var successMessageLabel = new Label
            {
                AutomationId = "RegistrationSuccessfulMessageLabel",
                FontSize = 26,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Resource("Headline1Bold"),
                Text = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.REGISTRATION_SUCCESSFUL_MESSAGE")
            };

            var successDescriptionLabel = new Label
            {
                AutomationId = "RegistrationSuccessfulDescriptionLabel",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            successDescriptionLabel.SetBinding(VisualElement.IsVisibleProperty, "UseRegistrationToken");
            successDescriptionLabel.Style = (Style)Resource("DescriptionLabel");
            successDescriptionLabel.Text = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.REGISTRATION_SUCCESSFUL_DESCRIPTION");

            var membershipLayout = new StackLayout
            {
                AutomationId = "MembershipLayout"
            };
            membershipLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductPlans", converter: listNotNullOrEmptyConverter));
            membershipLayout.Children.Add(new HorizontalSeparator
            {
                Margin = new Thickness(0, 18, 0, 24)
            });

            var membershipTitleLabel = new Label
            {
                AutomationId = "MembershipTitleLabel",
                FontSize = 22,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Resource("Headline1Bold"),
                Text = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.PRODUCTS_TITLE")
            };
            membershipLayout.Children.Add(membershipTitleLabel);

            var membershipDescriptionLabel = new Label
            {
                AutomationId = "MembershipDescriptionLabel",
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Resource("DescriptionLabel"),
                Text = Translate("ONBOARDING.REGISTRATION_COMPLETED_PAGE.PRODUCTS_DESCRIPTION")
            };
            membershipLayout.Children.Add(membershipDescriptionLabel);

            carousel.Margin = new Thickness(-16, 0);
            carousel.AutomationId = "ProductPlansCarousel";
            carousel.SetValue(CardCarouselComponent.IsManageVisibleProperty, false);
            carousel.SetValue(CardCarouselComponent.IsScrollingEnabledProperty, true);
            carousel.IsVisible = true;
            carousel.SetBinding(CardCarouselComponent.ItemSourceProperty, "ProductPlans");
            carousel.ItemTemplate = (DataTemplate)Resources["ProductPlanItemTemplate"];
            carousel.VerticalOptions = LayoutOptions.Start;
            membershipLayout.Children.Add(carousel);

            var loginButton = new Button
            {
                AutomationId = "LoginButton"
            };
            loginButton.SetBinding(Button.CommandProperty, "LoginCommand");
            loginButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProductPlans", converter: listNullOrEmptyConverter));
            loginButton.Style = (Style)Resource("PrimaryButton");
            loginButton.SetBinding(Button.TextProperty, "NextButtonText");
            loginButton.VerticalOptions = LayoutOptions.EndAndExpand;

            var contentLayout = new StackLayout
            {
                Padding = new Thickness(16, 20),
                Spacing = 19
            };
            contentLayout.Children.Add(successIcon);
            contentLayout.Children.Add(successMessageLabel);
            contentLayout.Children.Add(successDescriptionLabel);
            contentLayout.Children.Add(membershipLayout);
            contentLayout.Children.Add(loginButton);

            SetValue(ContentPage.ContentProperty, new ScrollView { Content = contentLayout });
        }
    }
}
