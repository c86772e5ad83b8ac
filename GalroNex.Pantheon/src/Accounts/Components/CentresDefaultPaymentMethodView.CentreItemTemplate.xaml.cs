/*
 * Builds, in code, the visual tree for one centre entry of the default payment method list, as an
 * ExpandableLayout with a header grid and a collapsible child. The header shows the item's flag,
 * country, centre, account info and type, an expired-count pill, a no-card icon and an arrow that
 * flips when expanded. The child holds the nested payment items, a loader and an info toast. Item
 * fields bind against each item's own binding context, while the expand command and the loading
 * flag bind through this view's BindingContext via source: this. FindResource looks up every
 * style, colour and converter.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class CentresDefaultPaymentMethodView : Xamarin.Forms.StackLayout
    {
        /// <summary>
        /// Each call creates a new set of controls, so no control instance is shared between items.
        /// </summary>
        internal object LoadCentreItemTemplate()
        {
            var expandableLayout = new ExpandableLayout();
            // The binding source is this view, so the path starts at the view's BindingContext and
            // not at the item, while the parameter binding "." passes the item itself to that
            // command.
            expandableLayout.SetBinding(ExpandableLayout.ExpandedCommandProperty, new Binding("BindingContext.CountrySelectedCommand", source: this));
            expandableLayout.SetBinding(ExpandableLayout.ExpandedCommandParameterProperty, new Binding("."));

            // The negative top margin pulls each header up by one unit, overlapping the element
            // above it.
            var headerGrid = new Grid
            {
                Margin = new Thickness(0, -1, 0, 0),
                BackgroundColor = (Color)FindResource("LightBackgroundColor"),
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            // Rows, top to bottom: 1 for the separator, 40 for flag, country, pill and icons, 30
            // for the centre, 25 for account info, 30 for account type and 2 at the bottom with no
            // child, for 128 in all.
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 40 });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 25 });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 2 });
            // Columns: 54 for the flag, Auto for the country, Star for the remaining width where
            // the pill sits, 24 for the no-card icon, 11 for the arrow and a trailing 15.
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 54 });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 24 });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 11 });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 15 });

            var separator = new HorizontalSeparator { Margin = new Thickness(0) };
            Grid.SetRow(separator, 0);
            // A span of 6 covers every column, so the separator runs the full width of the header.
            Grid.SetColumnSpan(separator, 6);
            headerGrid.Children.Add(separator);

            var flagFrame = new Frame
            {
                Margin = new Thickness(12, 5, 12, 0),
                Padding = new Thickness(1),
                BorderColor = (Color)FindResource("BorderColor"),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 30
            };
            // Width 30 plus the 12 left and 12 right margins gives 54, matching the first column
            // exactly.
            Grid.SetRow(flagFrame, 1);
            Grid.SetColumn(flagFrame, 0);
            var flagImage = new SvgCachedImage
            {
                Aspect = Aspect.AspectFill,
                AutomationId = "FlagImage",
                DownsampleToViewSize = true,
                HeightRequest = 20
            };
            // The flag picture comes from the item's IconName, loaded as an SVG by the cached
            // image control.
            flagImage.SetBinding(CachedImage.SourceProperty, "IconName");
            flagImage.WidthRequest = 30;
            flagFrame.Content = flagImage;
            headerGrid.Children.Add(flagFrame);

            var countryLabel = new Label
            {
                Margin = new Thickness(0, 5, 16, 0),
                AutomationId = "HeaderLabel",
                HorizontalTextAlignment = GetFlowTextAlignment(),
                Style = (Style)FindResource("HeaderLabel")
            };
            Grid.SetRow(countryLabel, 1);
            Grid.SetColumn(countryLabel, 1);
            countryLabel.SetBinding(Label.TextProperty, "CountryName");
            countryLabel.VerticalOptions = LayoutOptions.Center;
            countryLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(countryLabel);

            var centreLabel = new Label
            {
                Margin = new Thickness(12, 0),
                AutomationId = "HeaderLabel",
                HorizontalTextAlignment = GetFlowTextAlignment(),
                Style = (Style)FindResource("BodyGrayLabel")
            };
            Grid.SetRow(centreLabel, 2);
            Grid.SetColumn(centreLabel, 0);
            // Spanning columns 0 to 2 lets the text run from under the flag across the star
            // column, but keeps it clear of the icon columns on the right.
            Grid.SetColumnSpan(centreLabel, 3);
            centreLabel.SetBinding(Label.TextProperty, "CentreName");
            centreLabel.VerticalOptions = LayoutOptions.Start;
            centreLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(centreLabel);

            var accountInfoLabel = new Label
            {
                Margin = new Thickness(12, 0, 0, 4),
                AutomationId = "HeaderLabel",
                HorizontalTextAlignment = GetFlowTextAlignment(),
                Style = (Style)FindResource("HeaderLabel")
            };
            Grid.SetRow(accountInfoLabel, 3);
            Grid.SetColumn(accountInfoLabel, 0);
            Grid.SetColumnSpan(accountInfoLabel, 3);
            accountInfoLabel.SetBinding(Label.TextProperty, "AccountInfo");
            accountInfoLabel.VerticalOptions = LayoutOptions.End;
            accountInfoLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(accountInfoLabel);

            var accountTypeLabel = new Label
            {
                Margin = new Thickness(12, 0),
                AutomationId = "HeaderLabel",
                HorizontalTextAlignment = GetFlowTextAlignment(),
                Style = (Style)FindResource("BodyGrayLabel")
            };
            Grid.SetRow(accountTypeLabel, 4);
            Grid.SetColumn(accountTypeLabel, 0);
            Grid.SetColumnSpan(accountTypeLabel, 3);
            accountTypeLabel.SetBinding(Label.TextProperty, "AccountType");
            accountTypeLabel.VerticalOptions = LayoutOptions.Start;
            accountTypeLabel.VerticalTextAlignment = TextAlignment.Center;
            headerGrid.Children.Add(accountTypeLabel);

            var expiredCountPill = new Pill
            {
                Margin = new Thickness(14, 0),
                AutomationId = "ExpiredCountPill",
                BackgroundColor = (Color)FindResource("ErrorColor")
            };
            Grid.SetRow(expiredCountPill, 1);
            Grid.SetColumn(expiredCountPill, 2);
            expiredCountPill.SetValue(Pill.FontSizeProperty, 10d);
            expiredCountPill.HorizontalOptions = LayoutOptions.End;
            // Visibility comes from ExpiredCount passed through the converter stored under
            // NotZeroConverter, while the text below shows the same count directly.
            expiredCountPill.SetBinding(IsVisibleProperty, new Binding("ExpiredCount", converter: (IValueConverter)FindResource("NotZeroConverter")));
            expiredCountPill.SetValue(Pill.PillHeightProperty, 20);
            expiredCountPill.SetValue(Pill.PillPaddingProperty, new Thickness(8, 0));
            // A radius of 10 is half the pill height of 20, so the ends are fully rounded.
            expiredCountPill.SetValue(Pill.PillRadiusProperty, 10);
            expiredCountPill.SetBinding(Pill.TextProperty, "ExpiredCount");
            expiredCountPill.VerticalOptions = LayoutOptions.Center;
            headerGrid.Children.Add(expiredCountPill);

            var noCardImage = new Image { Margin = new Thickness(0, 0, 8, 0) };
            Grid.SetRow(noCardImage, 1);
            Grid.SetColumn(noCardImage, 3);
            // The error-coloured icon appears only while the item's HasNoPaymentCard is true.
            noCardImage.SetBinding(IsVisibleProperty, "HasNoPaymentCard");
            noCardImage.Source = new FontImageSource
            {
                FontFamily = (string)FindResource("PantheonIcons"),
                Glyph = "\uEA16",
                Size = 24,
                Color = (Color)FindResource("ErrorColor")
            };
            headerGrid.Children.Add(noCardImage);

            // The arrow rests at 90 degrees; the trigger below sets -90 while expanded, a 180
            // degree turn, and when the trigger stops matching the rotation returns to 90.
            var arrowImage = new Image { Rotation = 90 };
            Grid.SetRow(arrowImage, 1);
            Grid.SetColumn(arrowImage, 4);
            arrowImage.Source = new FontImageSource
            {
                FontFamily = (string)FindResource("PantheonIcons"),
                Glyph = "\uE978",
                Size = 24,
                Color = (Color)FindResource("PrimaryColor")
            };
            var expandedTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding("IsExpanded", source: expandableLayout),
                Value = "True"
            };
            expandedTrigger.Setters.Add(new Setter { Property = VisualElement.RotationProperty, Value = -90d });
            arrowImage.Triggers.Add(expandedTrigger);
            headerGrid.Children.Add(arrowImage);

            // The header is set only after all its children are added, handing the finished grid
            // to the expandable layout.
            expandableLayout.ExpandableParentView = headerGrid;

            // The child starts invisible, so a new entry shows only its header.
            var childLayout = new Xamarin.Forms.StackLayout { IsVisible = false };

            var paymentItemsLayout = new Xamarin.Forms.StackLayout
            {
                BackgroundColor = (Color)FindResource("LightBackgroundColor")
            };
            // The selector found under paymentItemTemplateSelector picks a template for each entry
            // of NestedPaymentItems, and zero spacing keeps the rows flush.
            BindableLayout.SetItemTemplateSelector(paymentItemsLayout, (DataTemplateSelector)FindResource("paymentItemTemplateSelector"));
            paymentItemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "NestedPaymentItems");
            paymentItemsLayout.Spacing = 0;
            paymentItemsLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            childLayout.Children.Add(paymentItemsLayout);

            var loader = new Loader
            {
                Margin = new Thickness(0, 10, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            // Running and visibility both bind to the view-level IsLocationPaymentsLoading, so
            // every entry's loader shows at once while that flag is true; only the text comes from
            // the item.
            loader.SetBinding(Loader.IsRunningProperty, new Binding("BindingContext.IsLocationPaymentsLoading", source: this));
            loader.SetBinding(IsVisibleProperty, new Binding("BindingContext.IsLocationPaymentsLoading", source: this));
            loader.SetBinding(Loader.TextProperty, "LoaderText");
            loader.TextColor = (Color)FindResource("LightTextColor");
            childLayout.Children.Add(loader);

            var defaultMethodToast = new ToastView
            {
                Margin = new Thickness(0, -2, 0, 0),
                AutomationId = "DiscountsBanner"
            };
            Grid.SetRow(defaultMethodToast, 4);
            // The translated text is looked up once, when the tree is built, by calling the markup
            // extension directly with no service provider.
            defaultMethodToast.Description = (string)((IMarkupExtension)new StaticTranslateExtension
            {
                Key = "ACCOUNT.MANAGE_PAYMENT_METHODS_PAGE.DEFAULT_PAYMENT_METHOD_SELECTED"
            }).ProvideValue(null);
            // The info toast shows only while the item's OtherAdminAddedDefaultPaymentMethod is
            // true, with no close icon.
            defaultMethodToast.SetBinding(IsVisibleProperty, "OtherAdminAddedDefaultPaymentMethod");
            defaultMethodToast.SetValue(ToastView.ShowCloseIconProperty, false);
            defaultMethodToast.SetValue(ToastView.TypeProperty, ToastType.Info);
            childLayout.Children.Add(defaultMethodToast);

            expandableLayout.ExpandableChildView = childLayout;
            return expandableLayout;
        }

        /// <summary>
        /// Asks FlowDirectionExtension for the start text alignment; each label calls this
        /// separately while the tree is built.
        /// </summary>
        private static TextAlignment GetFlowTextAlignment()
        {
            return (TextAlignment)((IMarkupExtension)new FlowDirectionExtension { Key = FlowDirectionType.StartTextAlignment }).ProvideValue(null);
        }

        /// <summary>
        /// Checks this view's own Resources first and falls back to the application-wide
        /// dictionary, so a local entry overrides an application one with the same key; a key
        /// missing from both fails at the application lookup instead of returning null, and each
        /// caller casts the result to the type it expects.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
