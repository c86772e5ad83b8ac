/*
 * Builds a two-row payment row in code, with a card image or success icon, placeholder, detail
 * lines, a chevron and expired or personal pills. Most bindings use this grid as their source,
 * while the automation ids bind to Id from the binding context. Triggers show the card holder or
 * bank name depending on the payment method type.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SimplePaymentItemTemplate : Grid
    {
        private Grid root;

        /// <summary>
        /// The name scope must be set before any ProvideMarkupValue call, because that method reads
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("root", this);
            root = this;

            var notNullOrEmptyConverter = new IsNotNullOrEmptyConverter();
            Resources = new ResourceDictionary
            {
                { "NotNullOrEmptyConverter", notNullOrEmptyConverter }
            };

            SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "SimplePaymentGrid_{0}"));
            ColumnSpacing = 0;
            RowSpacing = 0;
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Card image
            var cardImage = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 20,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            cardImage.SetBinding(Image.SourceProperty, new Binding("ImageSource", source: this));

            var cardFrame = new Frame
            {
                Padding = new Thickness(0),
                BorderColor = GetResource<Color>("BorderColor"),
                CornerRadius = 0,
                HasShadow = false,
                HeightRequest = 27,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 40,
                Content = cardImage
            };
            Grid.SetRow(cardFrame, 0);
            Grid.SetRowSpan(cardFrame, 2);
            Grid.SetColumn(cardFrame, 0);
            cardFrame.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(0, 5, 16, 5) },
                cardFrame,
                MarginProperty);
            cardFrame.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "CardImage_{0}"));
            cardFrame.SetBinding(IsVisibleProperty, new Binding("ImageSource", converter: notNullOrEmptyConverter, source: this) { FallbackValue = "False" });
            Children.Add(cardFrame);

            // Success icon
            var successIcon = new Image
            {
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 25,
                Source = new FontImageSource
                {
                    FontFamily = GetResource<string>("PantheonIcons"),
                    Glyph = "\uE92D",
                    Size = 25,
                    Color = GetResource<Color>("SuccessColor")
                }
            };
            Grid.SetColumn(successIcon, 0);
            successIcon.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(0, 5, 16, 5) },
                successIcon,
                MarginProperty);
            successIcon.SetBinding(IsVisibleProperty, new Binding("IsSuccessIconVisible", source: this));
            successIcon.RotationY = (double)ProvideMarkupValue(
                new FlowDirectionExtension { Key = FlowDirectionType.Rotation },
                successIcon,
                RotationYProperty);
            Children.Add(successIcon);

            // Placeholder
            var placeholderLabel = new Label
            {
                Margin = new Thickness(2),
                Style = GetResource<Style>("SimplePaymentPlaceholder"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(placeholderLabel, 0);
            Grid.SetColumnSpan(placeholderLabel, 2);
            placeholderLabel.SetBinding(IsVisibleProperty, new Binding("Placeholder", converter: notNullOrEmptyConverter, source: this) { FallbackValue = "False" });
            placeholderLabel.SetBinding(Label.TextProperty, new Binding("Placeholder", source: this));
            Children.Add(placeholderLabel);

            // Details
            var detailsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(detailsLayout, 1);
            CompressedLayout.SetIsHeadless(detailsLayout, true);

            var line1Label = new Label
            {
                Style = GetResource<Style>("BodyTextBlack"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            line1Label.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "Line1Text_{0}"));
            line1Label.SetBinding(Label.TextProperty, new Binding("Line1Text", source: this));
            detailsLayout.Children.Add(line1Label);

            var cardHolderLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IsVisible = false,
                Style = GetResource<Style>("BodyTextBlack"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            cardHolderLabel.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "CardHolderName_{0}"));
            cardHolderLabel.SetBinding(Label.TextProperty, new Binding("CardHolder", source: this));
            var cardHolderTrigger = new MultiTrigger(typeof(Label));
            cardHolderTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("PaymentMethodType", source: this),
                Value = PaymentMethodType.PaymentCard
            });
            cardHolderTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("CardHolder", converter: notNullOrEmptyConverter, source: this),
                Value = "True"
            });
            cardHolderTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            cardHolderLabel.Triggers.Add(cardHolderTrigger);
            detailsLayout.Children.Add(cardHolderLabel);

            var bankNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IsVisible = false,
                Style = GetResource<Style>("BodyTextBlack"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            bankNameLabel.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "BankName_{0}"));
            bankNameLabel.SetBinding(Label.TextProperty, new Binding("BankName", source: this));
            var bankNameTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PaymentMethodType", source: this),
                Value = PaymentMethodType.DirectDebit
            };
            bankNameTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            bankNameLabel.Triggers.Add(bankNameTrigger);
            detailsLayout.Children.Add(bankNameLabel);

            Children.Add(detailsLayout);

            // Chevron
            var chevronIcon = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                Source = new FontImageSource
                {
                    FontFamily = GetResource<string>("PantheonIcons"),
                    Glyph = "\uE978",
                    Size = 11,
                    Color = GetResource<Color>("PrimaryColor")
                }
            };
            Grid.SetColumn(chevronIcon, 3);
            chevronIcon.Margin = (Thickness)ProvideMarkupValue(
                new FlowDirectionThicknessExtension { Value = new Thickness(16, 10, 0, 10) },
                chevronIcon,
                MarginProperty);
            chevronIcon.SetBinding(IsVisibleProperty, new Binding("IsChevronVisible", source: this));
            chevronIcon.Rotation = (double)ProvideMarkupValue(
                new FlowDirectionExtension { Key = FlowDirectionType.Rotation },
                chevronIcon,
                RotationProperty);
            Children.Add(chevronIcon);

            // Expired pill
            var expiredPill = new Pill
            {
                Margin = new Thickness(0, 10, 0, 0),
                BackgroundColor = GetResource<Color>("ErrorColor"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(expiredPill, 1);
            Grid.SetColumn(expiredPill, 1);
            Grid.SetColumnSpan(expiredPill, 2);
            expiredPill.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "ExpiredPill_{0}"));
            expiredPill.SetBinding(IsVisibleProperty, new Binding("IsExpired", source: this));
            expiredPill.SetBinding(Pill.TextProperty, new Binding("ExpiredPillText", source: this));
            Children.Add(expiredPill);

            // Personal pill
            var personalPill = new Pill
            {
                Margin = new Thickness(0, 10, 0, 0),
                BackgroundColor = GetResource<Color>("PillBlackColor"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(personalPill, 1);
            Grid.SetColumn(personalPill, 1);
            Grid.SetColumnSpan(personalPill, 2);
            personalPill.SetBinding(AutomationIdProperty, new Binding("Id", stringFormat: "PersonalPaymentPill_{0}"));
            personalPill.SetBinding(IsVisibleProperty, new Binding("IsPersonal", source: this));
            personalPill.SetBinding(Pill.TextProperty, new Binding("PersonalPillText", source: this));
            Children.Add(personalPill);
        }

        private static T GetResource<T>(string key)
        {
            // Reads the application-wide dictionary rather than this grid's Resources.
            return (T)Application.Current.Resources[key];
        }

        private object ProvideMarkupValue(IMarkupExtension extension, BindableObject target, BindableProperty property)
        {
            var serviceProvider = new XamlServiceProvider();
            // Provides the element, this grid and the property as the value target, as XAML
            // loading would.
            serviceProvider.Add(
                typeof(IProvideValueTarget),
                new SimpleValueTargetProvider(new object[] { target, this }, property, NameScope.GetNameScope(this)));
            return extension.ProvideValue(serviceProvider);
        }
    }
}
