/*
 * Builds in code the view for one price option on the membership plan page, and routes the back
 * button to the view model. The view is a grid with two columns and two rows: a radio button on
 * the left; the usage days, an info icon and the price on top; and a promotion line or a "current
 * plan" tag below. Each element binds to the price option object that becomes the grid's
 * BindingContext. The commands are reached through the page's own BindingContext. Triggers dim and
 * strike through a disabled option, and let the top row fill both rows when nothing shows below
 * it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Search.Membership
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
        public SelectMembershipPlanPage()
        {
            InitializeComponent();
        }

		#region protected methods

		/// <summary>
		/// Sends the system back press to the view model's BackCommand with no parameter. Returning
		/// true tells Xamarin.Forms the press is handled, so the page is not popped by default and
		/// navigation is left to the command.
		/// </summary>
		protected override bool OnBackButtonPressed()
        {
            ViewModel.BackCommand.Execute(null);

            return true;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Each call builds a new set of views and returns the root grid; nothing is cached, so
        /// separate calls never share elements.
        /// </summary>
        private object LoadPriceOptionTemplate()
        {
            // The promotion label and the current-plan frame are created before the rest of the
            // layout because the details row's MultiTrigger binds to their IsVisible before they
            // are set up and added below.
            var promoLabel = new Label();
            var currentPlan = new Frame();

            // Column 0 sizes to the radio button and column 1 takes the remaining width; both rows
            // take the height of their content.
            var grid = new Grid
            {
                ColumnSpacing = 8,
                RowSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The binding uses source this with the path BindingContext.PriceSelectedCommand, so
            // it reaches the page's view model instead of the price option, and a tap anywhere on
            // the grid runs it.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PriceSelectedCommand", source: this));
            // The "." path passes the price option itself as the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            // Selection radio button
            var priceRadioButton = new CustomRadioButton
            {
                Margin = (Thickness)((IMarkupExtension)new FlowDirectionThicknessExtension { Value = new Thickness(-6, 0, 0, 0) }).ProvideValue(null),
                HorizontalOptions = LayoutOptions.Start
            };
            // The radio button spans both rows of column 0, so it stays beside both the top row
            // and the line below it.
            Grid.SetRow(priceRadioButton, 0);
            Grid.SetRowSpan(priceRadioButton, 2);
            Grid.SetColumn(priceRadioButton, 0);
            // The item's AutomationId is put into the format, so a value of 42 gives
            // "PriceRadioButton_ProdVarId_42".
            priceRadioButton.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "PriceRadioButton_ProdVarId_{0}"));
            // Changes to the radio button's state run a separate view model command, which also
            // gets the price option as its parameter.
            priceRadioButton.SetBinding(CustomRadioButton.CommandProperty, new Binding("BindingContext.PriceRadioButtonStateChangedCommand", source: this));
            priceRadioButton.SetBinding(CustomRadioButton.CommandParameterProperty, new Binding("."));
            priceRadioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected"));
            // InverseBoolConverter turns IsDisabled into IsEnabled, so a disabled option can't be
            // checked.
            priceRadioButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
            // A disabled radio button is drawn at 0.75 opacity, while the labels use 0.5.
            priceRadioButton.Triggers.Add(new DataTrigger(typeof(CustomRadioButton))
            {
                Binding = new Binding("IsDisabled"),
                Value = true,
                Setters = { new Setter { Property = VisualElement.OpacityProperty, Value = 0.75 } }
            });
            grid.Children.Add(priceRadioButton);

            // Usage days, tooltip and price
            var detailsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(detailsLayout, 0);
            Grid.SetColumn(detailsLayout, 1);
            // The details row spans both grid rows only when neither the promotion label nor the
            // current-plan tag is visible, so a lone top row is centred against the full height of
            // the radio button.
            detailsLayout.Triggers.Add(new MultiTrigger(typeof(StackLayout))
            {
                Conditions =
                {
                    new BindingCondition { Binding = new Binding("IsVisible", source: promoLabel), Value = false },
                    new BindingCondition { Binding = new Binding("IsVisible", source: currentPlan), Value = false }
                },
                Setters = { new Setter { Property = Grid.RowSpanProperty, Value = 2 } }
            });

            var usageDaysLabel = new Label
            {
                Style = GetStaticResource<Style>("BodyTextBlack")
            };
            usageDaysLabel.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "UsageDaysLabel_ProdVarId_{0}"));
            // IsEnabled follows the same inverted IsDisabled binding as the radio button.
            usageDaysLabel.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
            usageDaysLabel.SetBinding(Label.TextProperty, new Binding("ProductUsageDaysText"));
            // A disabled option shows its usage days faded and struck through, and the price label
            // gets the same treatment.
            usageDaysLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsDisabled"),
                Value = true,
                Setters =
                {
                    new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 },
                    new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Strikethrough }
                }
            });
            usageDaysLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("PromoOffer", converter: GetStaticResource<IValueConverter>("NotNullConverter")),
                Value = true,
                Setters = { new Setter { Property = Grid.RowSpanProperty, Value = 2 } }
            });
            detailsLayout.Children.Add(usageDaysLabel);

            // The info icon appears only for disabled options, where its tooltip explains the
            // downgrade.
            var tooltipIcon = new Image
            {
                Source = GetStaticResource<ImageSource>("SmallInfoIcon")
            };
            tooltipIcon.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "TooltipIcon_ProdVarId_{0}"));
            tooltipIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDisabled"));
            tooltipIcon.Behaviors.Add(new TooltipBehavior
            {
                IconImageSource = GetStaticResource<ImageSource>("SmallInfoIcon"),
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.DOWNGRADE_INFO" }).ProvideValue(null),
                ToggledIconImageSource = GetStaticResource<ImageSource>("SmallCloseIcon"),
                TooltipAware = this as ITooltipAware
            });
            detailsLayout.Children.Add(tooltipIcon);

            // EndAndExpand pushes the price to the far end of the row, after the usage days and
            // the icon.
            var priceLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Style = GetStaticResource<Style>("BodyTextBlack"),
                VerticalOptions = LayoutOptions.Center
            };
            priceLabel.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "PriceLabel_ProdVarId_{0}"));
            priceLabel.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")));
            priceLabel.SetBinding(Label.TextProperty, new Binding("PriceText"));
            priceLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsDisabled"),
                Value = true,
                Setters =
                {
                    new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 },
                    new Setter { Property = Label.TextDecorationsProperty, Value = TextDecorations.Strikethrough }
                }
            });
            detailsLayout.Children.Add(priceLabel);

            grid.Children.Add(detailsLayout);

            // Promotion offer
            Grid.SetRow(promoLabel, 1);
            // The promotion line sits in the second row, under the details, in the wide column.
            Grid.SetColumn(promoLabel, 1);
            promoLabel.FontSize = 12;
            promoLabel.LineHeight = 1.2;
            promoLabel.Style = GetStaticResource<Style>("LabelBase");
            promoLabel.TextColor = GetStaticResource<Color>("TileGreenColor");
            promoLabel.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "PromoLabel_ProdVarId_{0}"));
            promoLabel.SetBinding(Label.TextProperty, new Binding("PromoOffer"));
            // AllTrueMultiConverter receives three booleans: a PromoOffer is present, the option
            // is not disabled, and it is not the current price. For example, a promo on the
            // current price gives true, true, false, so the label hides and the current-plan tag
            // shows in that cell instead. FallbackValue false hides the label when the binding
            // can't produce a value.
            promoLabel.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = GetStaticResource<IMultiValueConverter>("AllTrueMultiConverter"),
                FallbackValue = false,
                Bindings =
                {
                    new Binding("PromoOffer", converter: GetStaticResource<IValueConverter>("NotNullConverter")),
                    new Binding("IsDisabled", converter: GetStaticResource<IValueConverter>("InverseBoolConverter")),
                    new Binding("IsCurrentPrice", converter: GetStaticResource<IValueConverter>("InverseBoolConverter"))
                }
            });
            grid.Children.Add(promoLabel);

            // Current plan tag
            Grid.SetRow(currentPlan, 1);
            // The tag shares row 1, column 1 with the promotion label; since the promotion label
            // needs IsCurrentPrice to be false, the two never show at once.
            Grid.SetColumn(currentPlan, 1);
            currentPlan.Padding = new Thickness(4, 2);
            currentPlan.BackgroundColor = GetStaticResource<Color>("TileGreenColor");
            currentPlan.CornerRadius = 4;
            currentPlan.HasShadow = false;
            currentPlan.HorizontalOptions = LayoutOptions.Start;
            // Unlike the other elements, this AutomationId format has no ProdVarId part.
            currentPlan.SetBinding(Element.AutomationIdProperty, new Binding("AutomationId", stringFormat: "CurrentPlan_{0}"));
            // The tag shows exactly when the option is the current price.
            currentPlan.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCurrentPrice"));
            // The tag's label text is fixed when the template is built, and only the frame's
            // visibility is bound.
            currentPlan.Content = new Label
            {
                FontSize = 10,
                Style = GetStaticResource<Style>("LabelBase"),
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "PRODUCTS.SELECT_MEMBERSHIP_PLAN_PAGE.CURRENT_PLAN" }).ProvideValue(null),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            grid.Children.Add(currentPlan);

            return grid;
        }

        /// <summary>
        /// Looks in the page's own ResourceDictionary first, when it has one, and falls back to the
        /// application resources. A key found in both resolves to the page's value.
        /// </summary>
        private T GetStaticResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value)) return (T)value;

            // A key found in neither dictionary, or a value of another type than T, makes this
            // line throw instead of returning a default.
            return (T)Application.Current.Resources[key];
        }

        #endregion
    }
}
