/*
 * Builds a tappable account card entirely in code. It stacks a top separator, a padded column of
 * labels for name, location, type, primary contact and account number, a switch button with its
 * own separator, then bottom separators. Most bindings use the control itself as source, so its
 * Name, Command, SwitchCommand and visibility flags drive the layout, while tap and switch command
 * parameters come from the binding context. Styles and the converter go into the local dictionary
 * before anything reads them through FindResource, so the order of steps in InitializeComponent
 * matters.
 */
using System;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageAccountItem : StackLayout
    {
        public ManageAccountItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The converter must be added first, because CreateInfoLabel and
        /// CreateMissingInformationTrigger read it through NotNullOrEmptyConverter. The
        /// SwitchButton style must also be registered before the button looks it up.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary();
            Resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());

            var switchButtonStyle = new Style(typeof(Button));
            switchButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = new DynamicResource("LatoRegular") });
            switchButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 14d });
            switchButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            switchButtonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 0d });
            switchButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = FindResource("PrimaryColor") });
            Resources.Add("SwitchButton", switchButtonStyle);

            var pickerSelectedGrayLabelStyle = new Style(typeof(Label))
            {
                BasedOn = (Style)FindResource("PickerSelectedLabel")
            };
            pickerSelectedGrayLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#414141") });
            Resources.Add("PickerSelectedGrayLabel", pickerSelectedGrayLabelStyle);

            var bodyTextGraySingleLineStyle = new Style(typeof(Label))
            {
                BasedOn = (Style)FindResource("BodyTextGray")
            };
            bodyTextGraySingleLineStyle.Setters.Add(new Setter { Property = Label.LineHeightProperty, Value = 1d });
            bodyTextGraySingleLineStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = Core.Common.Helpers.Direction.FlowDirectionHelper.Instance.StartTextAlignment });
            Resources.Add("BodyTextGraySingleLine", bodyTextGraySingleLineStyle);

            BackgroundColor = (Color)FindResource("LightBackgroundColor");
            Spacing = 0;

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", source: this));
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            GestureRecognizers.Add(tapGestureRecognizer);

            Triggers.Add(CreateMissingInformationTrigger(typeof(StackLayout), VisualElement.BackgroundColorProperty, FindResource("ErrorBackgroundColor")));

            var topSeparator = new HorizontalSeparator { VerticalOptions = LayoutOptions.Start };
            topSeparator.Triggers.Add(CreateMissingInformationTrigger(typeof(HorizontalSeparator), HorizontalSeparator.LineColorProperty, FindResource("ErrorColor")));
            Children.Add(topSeparator);

            var contentLayout = new StackLayout
            {
                Padding = new Thickness(16, 15),
                AutomationId = "ContentLayout",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 10
            };

            var nameLabel = CreateInfoLabel("NameLabel", "Name", "PickerSelectedGrayLabel");
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name", source: this));
            contentLayout.Children.Add(nameLabel);

            var centreNameLabel = CreateInfoLabel("CentreNameLabel", "Location", "BodyTextGraySingleLine");
            centreNameLabel.SetBinding(Label.TextProperty, new Binding("Location", source: this));
            contentLayout.Children.Add(centreNameLabel);

            var productTypeLabel = CreateInfoLabel("ProductTypeLabel", "Type", "BodyTextGraySingleLine");
            productTypeLabel.SetBinding(Label.TextProperty, new Binding("Type", source: this));
            productTypeLabel.VerticalOptions = LayoutOptions.Center;
            contentLayout.Children.Add(productTypeLabel);

            var primaryContactLabel = CreateInfoLabel("PrimaryContactLabel", "PrimaryContact", "BodyTextGraySingleLine");
            primaryContactLabel.FormattedText = CreateCaptionedText("ACCOUNT.MANAGE_ACCOUNTS_PAGE.PRIMARY_CONTACT", "PrimaryContact");
            contentLayout.Children.Add(primaryContactLabel);

            var accountNoLabel = CreateInfoLabel("AccountNoLabel", "AccountNo", "BodyTextGraySingleLine");
            accountNoLabel.FormattedText = CreateCaptionedText("ACCOUNT.MANAGE_ACCOUNTS_PAGE.ACCOUNT_NUMBER", "AccountNo");
            contentLayout.Children.Add(accountNoLabel);

            var switchSeparator = new HorizontalSeparator { Margin = new Thickness(0, 10, 0, 0) };
            switchSeparator.SetBinding(IsVisibleProperty, new Binding("IsSwitchButtonVisible", source: this));
            contentLayout.Children.Add(switchSeparator);

            var switchButton = new Button
            {
                Margin = new Thickness(0, -5),
                AutomationId = "SwitchButton",
                HorizontalOptions = LayoutOptions.Start
            };
            switchButton.SetBinding(Button.CommandProperty, new Binding("SwitchCommand", source: this));
            switchButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            switchButton.SetBinding(IsVisibleProperty, new Binding("IsSwitchButtonVisible", source: this));
            switchButton.Style = (Style)FindResource("SwitchButton");
            switchButton.Text = Translate("ACCOUNT.MANAGE_ACCOUNTS_PAGE.SWITCH_TO_THIS_ACCOUNT");
            contentLayout.Children.Add(switchButton);

            Children.Add(contentLayout);

            var bottomSeparator = new HorizontalSeparator();
            bottomSeparator.Triggers.Add(CreateMissingInformationTrigger(typeof(HorizontalSeparator), HorizontalSeparator.LineColorProperty, FindResource("ErrorColor")));
            Children.Add(bottomSeparator);

            var bottomBorder = new HorizontalSeparatorFilled();
            bottomBorder.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            bottomBorder.SetValue(HorizontalSeparatorFilled.IsUpperBorderVisibleProperty, false);
            bottomBorder.SetBinding(IsVisibleProperty, new Binding("IsBottomBorderVisible", source: this));
            Children.Add(bottomBorder);
        }

        private object FindResource(string key)
        {
            // The local dictionary is checked first so styles added earlier here (such as
            // PickerSelectedGrayLabel) win over app-wide keys; a key found in neither place makes
            // the application lookup throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Reads the converter registered at the top of InitializeComponent, so it must not be used
        /// before that Add call.
        /// </summary>
        private IValueConverter NotNullOrEmptyConverter => (IValueConverter)Resources["NotNullOrEmptyConverter"];

        /// <summary>
        /// The setter applies only while IsMissingInformationVisible is true and Name is null or
        /// empty; a missing location or contact alone never triggers the error colours.
        /// </summary>
        private MultiTrigger CreateMissingInformationTrigger(System.Type targetType, BindableProperty property, object value)
        {
            var trigger = new MultiTrigger(targetType);
            trigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("IsMissingInformationVisible", source: this),
                Value = true
            });
            trigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Name", converter: NotNullOrEmptyConverter, source: this),
                Value = false
            });
            trigger.Setters.Add(new Setter { Property = property, Value = value });
            return trigger;
        }

        /// <summary>
        /// Each row hides itself when its bound value is null or empty, so an account without, say,
        /// a location simply shows one row fewer.
        /// </summary>
        private Label CreateInfoLabel(string automationId, string path, string styleKey)
        {
            var label = new Label { AutomationId = automationId };
            // FallbackValue false keeps the label hidden while the bound property cannot be
            // resolved, instead of showing an empty row.
            label.SetBinding(IsVisibleProperty, new Binding(path, converter: NotNullOrEmptyConverter, source: this) { FallbackValue = false });
            // Long values are cut with an ellipsis, so each row stays on a single line.
            label.LineBreakMode = LineBreakMode.TailTruncation;
            label.Style = (Style)FindResource(styleKey);
            return label;
        }

        /// <summary>
        /// The caption is translated once, when the card is built; only the value span keeps
        /// following its binding.
        /// </summary>
        private FormattedString CreateCaptionedText(string translationKey, string path)
        {
            var formattedString = new FormattedString();
            // The caption is formatted as "{0}:" and the value span adds a leading space, giving
            // text like "Caption: value".
            formattedString.Spans.Add(new Span { Text = Translate(translationKey, "{0}:") });

            var valueSpan = new Span();
            valueSpan.SetBinding(Span.TextProperty, new Binding(path, stringFormat: " {0}", source: this));
            formattedString.Spans.Add(valueSpan);

            return formattedString;
        }

        /// <summary>
        /// ProvideValue is called without a service provider and returns the resolved text
        /// immediately. StringFormat is set only when one is passed, so captions get the colon
        /// format and the button text is used as is.
        /// </summary>
        private static string Translate(string key, string stringFormat = null)
        {
            var translation = new StaticTranslateExtension { Key = key };
            if (stringFormat != null)
            {
                translation.StringFormat = stringFormat;
            }

            return (string)((IMarkupExtension)translation).ProvideValue(null);
        }
    }
}
