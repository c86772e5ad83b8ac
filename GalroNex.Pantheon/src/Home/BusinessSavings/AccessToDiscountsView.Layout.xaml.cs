/*
 * Builds the discounts section in code: it puts a vendor item template and a label style into the
 * view's own resources, then builds a vendor grid with a translated header and a footer, and sets
 * that grid as the content template. Resource lookups check the view's own resources before the
 * application's, so local entries must be added before anything reads them.
 */
using System.CodeDom.Compiler;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Home.BusinessSavings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// Access to discounts section view.
    /// </summary>
    public partial class AccessToDiscountsView : BaseContentView
    {
        /// <summary>
        /// Order matters here: "InfoTitleLabel" must be in Resources before the labels below look
        /// it up.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            // The vendor cards come from the VendorTemplate loader (AccessToDiscountsView.VendorTemplate).
            resources.Add("VendorItemTemplate", new DataTemplate(new VendorTemplate { parentValues = new object[] { this } }.LoadDataTemplate));

            var infoTitleLabelStyle = new Style(typeof(Label))
            {
                BasedOn = GetStaticResource<Style>("Headline2Regular")
            };
            infoTitleLabelStyle.Setters.Add(new Setter
            {
                Property = Label.FontSizeProperty,
                Value = GetStaticResource<object>("BodyFontSize")
            });
            resources.Add("InfoTitleLabel", infoTitleLabelStyle);

            // VendorTemplate finds this view by the name "RootPage".
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, new Xamarin.Forms.Internals.NameScope());
            ((Xamarin.Forms.Internals.INameScope)Xamarin.Forms.Internals.NameScope.GetNameScope(this)).RegisterName("RootPage", this);
            if (StyleId == null)
            {
                StyleId = "RootPage";
            }

            BackgroundColor = GetStaticResource<Color>("LightBackgroundColor");

            var vendorsCollectionView = new CollectionView
            {
                Margin = new Thickness(8, 0),
                AutomationId = "VendorsCollectionView",
                ItemTemplate = GetStaticResource<DataTemplate>("VendorItemTemplate"),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                ItemsLayout = new GridItemsLayout(ItemsLayoutOrientation.Vertical)
                {
                    Span = Device.Idiom == TargetIdiom.Tablet ? 4 : 2
                }
            };
            vendorsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, nameof(AccessToDiscountsViewModel.Vendors));

            var headerGrid = new Grid
            {
                AutomationId = "HeaderGrid",
                Padding = new Thickness(8, 0, 8, 22),
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var titleLabel = new Label
            {
                AutomationId = "TitleLabel",
                Margin = new Thickness(30, 30, 30, 0),
                Style = GetStaticResource<Style>("Headline2Bold"),
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.INSTANT_ACCESS_MAJOR_DISCOUNTS")
            };
            Grid.SetRow(titleLabel, 0);
            headerGrid.Children.Add(titleLabel);

            var subtitleLabel = new Label
            {
                AutomationId = "SubtitleLabel",
                Margin = new Thickness(30, 10, 30, 0),
                Style = GetStaticResource<Style>("InfoTitleLabel"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.DISCOUNTS_MOST_COMMON_INDIRECT_BUSINESS")
            };
            Grid.SetRow(subtitleLabel, 1);
            headerGrid.Children.Add(subtitleLabel);

            vendorsCollectionView.Header = headerGrid;

            var footerGrid = new Grid
            {
                AutomationId = "FooterGrid",
                Padding = new Thickness(8, 0),
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 30 }
                }
            };

            var estimateSavingsButton = new MultilineButton
            {
                AutomationId = "EstimateSavingsButton",
                Margin = new Thickness(0, 30),
                Style = GetStaticResource<Style>("PrimaryButton"),
                TextColor = GetStaticResource<Color>("LightTextColor"),
                BackgroundColor = GetStaticResource<Color>("QuickAccessCardBackground"),
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.BROWSE_FULL_RANGE_DEALS", isUppercase: true)
            };
            Grid.SetRow(estimateSavingsButton, 0);
            estimateSavingsButton.SetBinding(Button.CommandProperty, nameof(AccessToDiscountsViewModel.EstimateSavingsCommand));
            estimateSavingsButton.SetDynamicResource(Button.FontFamilyProperty, "LatoBold");
            footerGrid.Children.Add(estimateSavingsButton);

            footerGrid.Children.Add(CreateInfoLabel("Info1Label", 1, new Thickness(30, 0), "HOME.BUSINESS_SAVINGS_PAGE.DISCOUNTS_INFO_LINE_1"));
            footerGrid.Children.Add(CreateInfoLabel("Info2Label", 2, new Thickness(30, 10), "HOME.BUSINESS_SAVINGS_PAGE.DISCOUNTS_INFO_LINE_2"));
            footerGrid.Children.Add(CreateInfoLabel("Info3Label", 3, new Thickness(30, 0), "HOME.BUSINESS_SAVINGS_PAGE.DISCOUNTS_INFO_LINE_3"));

            var infoReferenceLabel = new Label
            {
                AutomationId = "InfoReferenceLabel",
                Margin = new Thickness(0, 20, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = GetStaticResource<Style>("InfoTitleLabel"),
                FontSize = GetStaticResource<double>("BodyFontSizeSmall"),
                Text = Translate("HOME.BUSINESS_SAVINGS_PAGE.DISCOUNTS_INFO_REFERENCE", stringFormat: "* {0}")
            };
            Grid.SetRow(infoReferenceLabel, 4);
            footerGrid.Children.Add(infoReferenceLabel);

            vendorsCollectionView.Footer = footerGrid;

            SetValue(ContentTemplateProperty, vendorsCollectionView);
        }

        /// <summary>
        /// Places the label in the given footer row; text between the two pattern markers is drawn
        /// with the link style.
        /// </summary>
        private LinkableLabel CreateInfoLabel(string automationId, int row, Thickness margin, string textKey)
        {
            var label = new LinkableLabel
            {
                AutomationId = automationId,
                Margin = margin,
                LinkStyle = GetStaticResource<Style>("Headline3Bold"),
                Style = GetStaticResource<Style>("InfoTitleLabel"),
                Text = Translate(textKey)
            };
            Grid.SetRow(label, row);
            label.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
            label.SetValue(LinkableLabel.LinkPatternEndProperty, "ConsumerInput_Bold_End");
            label.SetValue(LinkableLabel.LinkPatternStartProperty, "ConsumerInput_Bold_Start");
            return label;
        }

        /// <summary>
        /// Falls back to application resources; the cast throws if the stored value has another
        /// type.
        /// </summary>
        private T GetStaticResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
            {
                return (T)localValue;
            }

            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// Options are set only when asked for; the markup extension is resolved directly with no
        /// service provider.
        /// </summary>
        private static string Translate(string key, bool isUppercase = false, string stringFormat = null)
        {
            var extension = new StaticTranslateExtension();
            if (isUppercase)
            {
                extension.IsUppercase = true;
            }

            if (stringFormat != null)
            {
                extension.StringFormat = stringFormat;
            }

            extension.Key = key;
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
