/*
 * Builds a membership card in code: an outer grid holding one card grid of logo, labels, pill and
 * buttons. Most bindings read the template's own properties, while the expired pill,
 * information-button visibility and command parameters use the BindingContext. Styles and colours
 * resolve from local resources first, then application resources.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using GalroNex.Pantheon.Api.Models.Acp;
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Configuration.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class MembershipItemTemplate : Grid
    {
        public MembershipItemTemplate() {
            InitializeComponent();
        }

        /// <summary>
        /// Card rows are 84 for the logo and expired pill, auto for the name, 60 for the number, 80
        /// for the type details and information icon, and star for the QR button.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());
            resources.Add("MembershipTitle", CreateLabelStyle("LatoBold", 27d));
            resources.Add("MembershipNumber", CreateLabelStyle("LatoRegular", 34d));
            resources.Add("MembershipDescription", CreateLabelStyle("LatoRegular", 18d));
            resources.Add("MembershipLeftText", CreateLabelStyle("LatoBold", 18d));
            resources.Add("MembershipUsedText", CreateLabelStyle("LatoRegular", 16d));

            if (StyleId == null) {
                StyleId = "membershipItemTemplate";
            }
            membershipItemTemplate = this;

            Margin = new Thickness(0d);
            Padding = new Thickness(16d, 0d);
            AutomationId = "MembershipItemTemplate";
            ColumnSpacing = 0d;
            RowSpacing = 0d;

            var card = new Grid {
                AutomationId = "MembershipCard",
                BackgroundColor = (Color)LookupResource("QuickAccessCardBackground"),
                ColumnSpacing = 0d,
                HeightRequest = 370d,
                RowSpacing = 0d
            };
            card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(84d) });
            card.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60d) });
            card.RowDefinitions.Add(new RowDefinition { Height = new GridLength(80d) });
            card.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            card.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            card.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var brandLogo = new CachedImage {
                Margin = FlowThickness(0d, 15d, 20d, 9d),
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 80d
            };
            Grid.SetRow(brandLogo, 0);
            Grid.SetColumn(brandLogo, 0);
            Grid.SetColumnSpan(brandLogo, 2);
            brandLogo.SetBinding(AutomationIdProperty, new Binding("Brand", source: this, stringFormat: "{0}MembershipBrandLogo"));
            brandLogo.SetBinding(CachedImage.SourceProperty, new Binding("BrandLogo", source: this));
            card.Children.Add(brandLogo);

            var expiredPill = new Pill {
                Margin = FlowThickness(28d, 0d, 0d, 0d),
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)LookupResource("ExpiredPill"),
                Text = Translate("ACCOUNT.MEMBERSHIP.EXPIRED"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(expiredPill, 0);
            Grid.SetColumn(expiredPill, 0);
            expiredPill.SetBinding(IsVisibleProperty, new Binding("IsExpired"));
            card.Children.Add(expiredPill);

            var nameLabel = new Label {
                Margin = FlowThickness(28d, 0d, 20d, 0d),
                AutomationId = "MembershipName",
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 2,
                Style = (Style)LookupResource("MembershipTitle")
            };
            Grid.SetRow(nameLabel, 1);
            Grid.SetColumn(nameLabel, 0);
            Grid.SetColumnSpan(nameLabel, 2);
            nameLabel.SetBinding(Label.TextProperty, new Binding("ContactName", source: this));
            card.Children.Add(nameLabel);

            var numberLabel = new Label {
                StyleId = "membershipNumberLabel",
                Margin = FlowThickness(28d, 0d, 20d, 0d),
                AutomationId = "MembershipNumber"
            };
            membershipNumberLabel = numberLabel;
            Grid.SetRow(numberLabel, 2);
            Grid.SetColumn(numberLabel, 0);
            Grid.SetColumnSpan(numberLabel, 2);
            numberLabel.SizeChanged += OnCardNumberSizeChanged;
            numberLabel.Style = (Style)LookupResource("MembershipNumber");
            numberLabel.SetBinding(Label.TextProperty, new Binding("MembershipNumber", source: this));
            card.Children.Add(numberLabel);

            var typeLayout = new StackLayout {
                Margin = new Thickness(28d, 0d),
                AutomationId = "MembershipTypeLayout",
                Spacing = 0d
            };
            Grid.SetRow(typeLayout, 3);
            Grid.SetColumn(typeLayout, 0);

            var typeDescriptionLabel = new Label { AutomationId = "MembershipTypeDescription" };
            typeDescriptionLabel.SetBinding(IsVisibleProperty, new Binding("MembershipType", source: this, converter: (IValueConverter)LookupResource("NotNullOrEmptyConverter")));
            typeDescriptionLabel.Style = (Style)LookupResource("MembershipDescription");
            typeDescriptionLabel.SetBinding(Label.TextProperty, new Binding("MembershipType", source: this));
            typeLayout.Children.Add(typeDescriptionLabel);

            var typeNameLabel = new Label {
                AutomationId = "MembershipTypeName",
                Style = (Style)LookupResource("MembershipDescription")
            };
            typeNameLabel.SetBinding(Label.TextProperty, new Binding("MembershipTypeName", source: this));
            typeLayout.Children.Add(typeNameLabel);

            var expiryLabel = new Label {
                AutomationId = "MembershipExpiry",
                Style = (Style)LookupResource("MembershipDescription")
            };
            expiryLabel.SetBinding(Label.TextProperty, new Binding("MembershipExpiry", source: this));
            typeLayout.Children.Add(expiryLabel);
            card.Children.Add(typeLayout);

            var informationButton = new ImageButton {
                Margin = FlowThickness(0d, 0d, 20d, 0d),
                AutomationId = "MembershipInformationIcon",
                BackgroundColor = Color.Transparent,
                HeightRequest = 23d,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 23d
            };
            Grid.SetRow(informationButton, 3);
            Grid.SetColumn(informationButton, 1);
            informationButton.SetBinding(ImageButton.CommandProperty, new Binding("InformationCommand", source: this));
            informationButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
            informationButton.SetBinding(IsVisibleProperty, new Binding("ShowBenefits"));
            informationButton.Source = new FontImageSource {
                FontFamily = (string)LookupResource("PantheonIcons"),
                Glyph = "\uE92E",
                Size = 23d,
                Color = (Color)LookupResource("LightTextColor")
            };
            card.Children.Add(informationButton);

            var revealQrButton = new Button {
                Margin = new Thickness(28d, 5d, 28d, 20d),
                AutomationId = "RevealQRCodeButton"
            };
            Grid.SetRow(revealQrButton, 4);
            Grid.SetColumn(revealQrButton, 0);
            Grid.SetColumnSpan(revealQrButton, 2);
            revealQrButton.SetBinding(Button.CommandProperty, new Binding("RevealQRCommand", source: this));
            revealQrButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            revealQrButton.Style = (Style)LookupResource("SecondaryOutlineButton");
            revealQrButton.Text = Translate("QUICK_ACCESS.MEMBERSHIP.REVAL_QR_CODE", true);
            revealQrButton.VerticalOptions = LayoutOptions.End;
            card.Children.Add(revealQrButton);

            Children.Add(card);
        }

        private Style CreateLabelStyle(string fontFamilyKey, double fontSize) {
            var style = new Style(typeof(Label));
            // The font family is set as a DynamicResource reference to the key, not a looked-up
            // value.
            style.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = new Xamarin.Forms.Internals.DynamicResource(fontFamilyKey) });
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
            style.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = LookupResource("LightTextColor") });
            return style;
        }

        private object LookupResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            // Falls back to application resources; a key found in neither yields null.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }

        private static Thickness FlowThickness(double left, double top, double right, double bottom) {
            var extension = new FlowDirectionThicknessExtension { Value = new Thickness(left, top, right, bottom) };
            return (Thickness)((IMarkupExtension)extension).ProvideValue(null);
        }

        private static string Translate(string key, bool isUppercase = false) {
            var extension = new StaticTranslateExtension { Key = key, IsUppercase = isUppercase };
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }
    }
}
