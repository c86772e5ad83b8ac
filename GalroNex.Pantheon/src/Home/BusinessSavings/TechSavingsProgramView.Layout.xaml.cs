/*
 * Builds the technology savings program view in code as a scrolling grid of headings, a bordered
 * panel of provider tiles, three icon-and-text info lines, an estimate button and a partner logo.
 * The provider tiles are generated from the view model's Providers list through the registered
 * item template. The button's command and the logo source are bound to view model members. Local
 * resources are registered before any element is built, because later lookups check this view's
 * resources first. The finished scroll view is stored as the content template value.
 */
using FFImageLoading.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;
using GalroNex.Pantheon.Models.Models.Benefits;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    using Application = Xamarin.Forms.Application;

    public partial class TechSavingsProgramView : BaseContentView
    {
        /// <summary>
        /// Markers passed to each linkable label as the link pattern start and end, so text between
        /// them in a translation gets the link style.
        /// </summary>
        private const string BoldPatternStart = "ConsumerInput_Bold_Start";
        private const string BoldPatternEnd = "ConsumerInput_Bold_End";

        private TechSavingsProgramView RootPage;

        private void InitializeComponent()
        {
            RootPage = this;
            StyleId = "RootPage";

            Resources = new ResourceDictionary();
            Resources.Add("IndexToGridPositionConverter", new IndexToGridPositionConverter
            {
                MaxColumns = Device.Idiom == TargetIdiom.Tablet ? 4 : 2
            });
            Resources.Add("ProviderItemTemplate", new DataTemplate(CreateVendorTemplate));

            var infoTitleLabelStyle = new Style(typeof(Label))
            {
                BasedOn = FindResource<Style>("Headline2Regular")
            };
            infoTitleLabelStyle.Setters.Add(new Setter
            {
                Property = Label.FontSizeProperty,
                Value = FindResource<object>("BodyFontSize")
            });
            Resources.Add("InfoTitleLabel", infoTitleLabelStyle);

            BackgroundColor = FindResource<Color>("LightBackgroundColor");

            var contentGrid = new Grid
            {
                Padding = new Thickness(16, 0),
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 5 }
                }
            };

            var titleLabel = new Label
            {
                AutomationId = "TitleLabel",
                Margin = new Thickness(30, 30, 30, 0),
                Style = FindResource<Style>("Headline2Bold"),
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.TECHNOLOGY_SAVINGS_PROGRAM")
            };
            Grid.SetRow(titleLabel, 0);
            contentGrid.Children.Add(titleLabel);

            var subtitleLabel = new Label
            {
                AutomationId = "SubtitleLabel",
                Margin = new Thickness(30, 10, 30, 0),
                Style = FindResource<Style>("InfoTitleLabel"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.SAVINGS_ON_TECH_SPEND_CATEGORIES")
            };
            Grid.SetRow(subtitleLabel, 1);
            contentGrid.Children.Add(subtitleLabel);

            var subtitleInfoLabel = new Label
            {
                AutomationId = "SubtitleInfoLabel",
                Margin = new Thickness(30, 30, 30, 0),
                Style = FindResource<Style>("Headline2Bold"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.ANALYSIS_AND_ESTIMATE_ON_TECH_SPEND")
            };
            Grid.SetRow(subtitleInfoLabel, 2);
            contentGrid.Children.Add(subtitleInfoLabel);

            var providersFrame = new Frame
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0, 20, 0, 0),
                BorderColor = FindResource<Color>("BorderColor"),
                CornerRadius = 0f,
                HasShadow = false
            };
            Grid.SetRow(providersFrame, 3);

            var providersContainer = new Grid
            {
                Padding = new Thickness(20, 0, 20, 20),
                RowSpacing = 20,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var headerInfoLabel = CreateLinkableLabel(
                "HeaderInfoLabel",
                "HOME.BUSINESS_SAVINGS_PAGE.SAVINGS_PROGRAM_FROM_PROVIDERS",
                TextAlignment.Center);
            headerInfoLabel.Margin = new Thickness(20, 10, 20, 0);
            Grid.SetRow(headerInfoLabel, 0);
            providersContainer.Children.Add(headerInfoLabel);

            var providersGrid = new Grid
            {
                AutomationId = "ProvidersGrid",
                ColumnSpacing = 20,
                RowSpacing = 20,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            Grid.SetRow(providersGrid, 1);
            BindableLayout.SetItemTemplate(providersGrid, FindResource<DataTemplate>("ProviderItemTemplate"));
            providersGrid.SetBinding(BindableLayout.ItemsSourceProperty, nameof(TechSavingsProgramViewModel.Providers));
            providersContainer.Children.Add(providersGrid);

            providersFrame.Content = providersContainer;
            contentGrid.Children.Add(providersFrame);

            var infoGrid = new Grid
            {
                Margin = new Thickness(0, 20, 0, 0),
                ColumnSpacing = 20,
                RowSpacing = 16,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            Grid.SetRow(infoGrid, 4);
            AddInfoLine(infoGrid, 0, "Info1", "\uE994", "HOME.BUSINESS_SAVINGS_PAGE.SAVINGS_INFO_LINE_1");
            AddInfoLine(infoGrid, 1, "Info2", "\uE988", "HOME.BUSINESS_SAVINGS_PAGE.SAVINGS_INFO_LINE_2");
            AddInfoLine(infoGrid, 2, "Info3", "\uE995", "HOME.BUSINESS_SAVINGS_PAGE.SAVINGS_INFO_LINE_3");
            contentGrid.Children.Add(infoGrid);

            var estimateSavingsButton = new MultilineButton
            {
                AutomationId = "EstimateSavingsButton",
                Margin = new Thickness(0, 30),
                Style = FindResource<Style>("PrimaryButton"),
                TextColor = FindResource<Color>("LightTextColor"),
                BackgroundColor = FindResource<Color>("QuickAccessCardBackground"),
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.GET_YOUR_SAVINGS_ESTIMATE", true)
            };
            Grid.SetRow(estimateSavingsButton, 5);
            estimateSavingsButton.SetBinding(Button.CommandProperty, nameof(TechSavingsProgramViewModel.EstimateSavingsCommand));
            estimateSavingsButton.SetDynamicResource(Button.FontFamilyProperty, "LatoBold");
            contentGrid.Children.Add(estimateSavingsButton);

            var analyticsPartnerLabel = new Label
            {
                AutomationId = "AnalyticsPartnerLabel",
                Margin = new Thickness(30, 0),
                Style = FindResource<Style>("InfoTitleLabel"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.ANALYTICS_POWERED_BY")
            };
            Grid.SetRow(analyticsPartnerLabel, 6);
            contentGrid.Children.Add(analyticsPartnerLabel);

            var analyticsPartnerLogo = new CachedImage
            {
                AutomationId = "AnalyticsPartnerLogo",
                Margin = new Thickness(0, 10, 0, 0),
                DownsampleToViewSize = true,
                HeightRequest = 20,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(analyticsPartnerLogo, 7);
            analyticsPartnerLogo.SetBinding(CachedImage.SourceProperty, nameof(TechSavingsProgramViewModel.AnalyticsPartnerLogo));
            contentGrid.Children.Add(analyticsPartnerLogo);

            var scrollView = new ScrollView
            {
                Content = contentGrid
            };

            SetValue(BaseContentView.ContentTemplateProperty, scrollView);
        }

        private void AddInfoLine(Grid grid, int row, string automationPrefix, string glyph, string translationKey)
        {
            var image = new Image
            {
                AutomationId = automationPrefix + "Image",
                Margin = new Thickness(0, 5, 0, 0),
                HeightRequest = 24,
                WidthRequest = 24,
                VerticalOptions = LayoutOptions.Start,
                Source = new FontImageSource
                {
                    FontFamily = FindResource<string>("PantheonIcons"),
                    Glyph = glyph,
                    Size = 24,
                    Color = FindResource<Color>("BlackTextColor")
                }
            };
            Grid.SetColumn(image, 0);
            Grid.SetRow(image, row);
            grid.Children.Add(image);

            // Column 0 holds a 24-unit icon glyph and column 1 the text, both placed in the
            // caller's row, so the grid needs at least row + 1 rows.
            var label = CreateLinkableLabel(automationPrefix + "Label", translationKey, TextAlignment.Start);
            Grid.SetColumn(label, 1);
            Grid.SetRow(label, row);
            grid.Children.Add(label);
        }

        private LinkableLabel CreateLinkableLabel(string automationId, string translationKey, TextAlignment alignment)
        {
            var label = new LinkableLabel
            {
                AutomationId = automationId
            };
            label.SetValue(Label.HorizontalTextAlignmentProperty, alignment);
            label.SetValue(LinkableLabel.LinkPatternEndProperty, BoldPatternEnd);
            label.SetValue(LinkableLabel.LinkPatternStartProperty, BoldPatternStart);
            label.LinkStyle = FindResource<Style>("Headline3Bold");
            label.Style = FindResource<Style>("InfoTitleLabel");
            label.Text = Translate(translationKey);
            return label;
        }

        private T FindResource<T>(string key)
        {
            // View resources win over application ones, so InfoTitleLabel registered here shadows
            // any global key of that name; the cast throws if the stored value is not a T.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (T)value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return (T)value;
            }

            // Failing here instead of returning a default makes a missing style or colour show up
            // when the view is constructed.
            throw new KeyNotFoundException($"Resource '{key}' was not found.");
        }

        private static string Translate(string key, bool isUppercase = false)
        {
            var extension = new StaticTranslateExtension
            {
                Key = key,
                IsUppercase = isUppercase
            };
            // The markup extension is evaluated directly with a null service provider, yielding
            // the translated string at build time.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
