/*
 * Builds the business continuity page in code as a grid with a scrolling content column, a
 * separator row and a continue button, binding labels, plan items and commands to the view model.
 */
using System.ComponentModel;
using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices {
    using Application = Xamarin.Forms.Application;

    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel> {
        /// <summary>
        /// Set first in InitializeComponent, because the second-footnote trigger's Items.Count
        /// binding uses it as its source.
        /// </summary>
        private BusinessContinuityPage root;

        private void InitializeComponent() {
            root = this;

            var resources = new ResourceDictionary();
            resources.Add("InvertedNullableBoolConverter", new InvertedNullableBoolConverter());
            resources.Add("NotNullOrEmptyConverter", new IsNotNullOrEmptyConverter());
            var detailsLabelStyle = new Style(typeof(Label)) {
                BasedOn = (Style)FindResource("BodyTextBlack")
            };
            detailsLabelStyle.Setters.Add(new Setter {
                Property = View.MarginProperty,
                Value = new Thickness(16, 10, 16, 16)
            });
            resources.Add("DetailsLabelStyle", detailsLabelStyle);

            Title = Translate(new StaticTranslateExtension {
                IsUppercase = true,
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.TITLE"
            });
            AutomationId = "BusinessContinuityPage";
            BackgroundColor = (Color)FindResource("PageBackgroundColor");
            SetValue(CommonContentPage.IsHelpToolbarItemVisibleProperty, false);
            Resources = resources;

            var grid = new Grid {
                BackgroundColor = (Color)FindResource("LightBackgroundColor"),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,1,Auto"),
                RowSpacing = 0
            };

            var scrollView = new ScrollView();
            scrollView.Effects.Add(new DisableBounceEffect());

            var contentLayout = new StackLayout { Spacing = 0 };

            var headerLabel = new HeaderLabel {
                AutomationId = "BusinessContinuityOptionsLabel",
                BackgroundColor = (Color)FindResource("LightBackgroundColor")
            };
            headerLabel.SetBinding(HeaderLabel.TextProperty, new Binding("BusinessContinuityContent.Title"));
            contentLayout.Children.Add(headerLabel);
            contentLayout.Children.Add(new HorizontalSeparator());

            var paragraphLabel = new Label {
                AutomationId = "ParagraphLabel",
                Style = detailsLabelStyle
            };
            var interpolateBehavior = new InterpolateBehavior();
            interpolateBehavior.SetValue(InterpolateBehavior.TargetPropertyNameProperty, "Text");
            interpolateBehavior.SetBinding(InterpolateBehavior.TextProperty, new Binding("BusinessContinuityContent.Description"));
            var numberOfCentersInterpolation = new Interpolation();
            numberOfCentersInterpolation.SetValue(Interpolation.KeyProperty, "ConsumerInput_NumberOfCenters");
            numberOfCentersInterpolation.SetValue(Interpolation.ValueProperty, "4,000");
            interpolateBehavior.Interpolations.Add(numberOfCentersInterpolation);
            paragraphLabel.Behaviors.Add(interpolateBehavior);
            contentLayout.Children.Add(paragraphLabel);

            var plansLayout = new StackLayout {
                BackgroundColor = (Color)FindResource("LightBackgroundColor")
            };
            plansLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Items"));
            plansLayout.Spacing = 0;
            var planTemplateLoader = new PlanTemplate { root = this };
            var planTemplate = new DataTemplate(planTemplateLoader.LoadDataTemplate);
            planTemplateLoader.parentValues = new object[] { planTemplate, plansLayout, contentLayout, scrollView, grid, this };
            BindableLayout.SetItemTemplate(plansLayout, planTemplate);
            contentLayout.Children.Add(plansLayout);

            var bottomGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            var bottomSeparator = new HorizontalSeparatorFilled();
            bottomSeparator.SetValue(HorizontalSeparatorFilled.SeparatorVerticalOptionsProperty, LayoutOptions.FillAndExpand);
            bottomGrid.Children.Add(bottomSeparator);

            var bottomTextLayout = new StackLayout {
                Padding = new Thickness(16, 24),
                VerticalOptions = LayoutOptions.End
            };
            var bottomText1 = new Label {
                AutomationId = "BottomText1",
                Style = (Style)FindResource("SmallTextGray")
            };
            bottomText1.Text = Translate(new StaticTranslateExtension {
                StringFormat = "*{0}",
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.BOTTOM_TEXT_1"
            });
            bottomTextLayout.Children.Add(bottomText1);

            var bottomText2 = new Label {
                AutomationId = "BottomText2",
                Style = (Style)FindResource("SmallTextGray")
            };
            bottomText2.Text = Translate(new StaticTranslateExtension {
                StringFormat = "**{0}",
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.BOTTOM_TEXT_2"
            });
            var singlePlanTrigger = new DataTrigger(typeof(Label)) {
                Binding = new Binding("BindingContext.Items.Count", source: root),
                Value = "1"
            };
            singlePlanTrigger.Setters.Add(new Setter {
                Property = VisualElement.IsVisibleProperty,
                Value = false
            });
            bottomText2.Triggers.Add(singlePlanTrigger);
            bottomTextLayout.Children.Add(bottomText2);
            bottomGrid.Children.Add(bottomTextLayout);
            contentLayout.Children.Add(bottomGrid);

            var optOutButton = new Button {
                Margin = new Thickness(16, 24),
                AutomationId = "OptOutButton"
            };
            optOutButton.SetBinding(Button.CommandProperty, new Binding("OptOutCommand"));
            optOutButton.Style = (Style)FindResource("SecondaryButton");
            optOutButton.Text = Translate(new StaticTranslateExtension {
                IsUppercase = true,
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.OPT_OUT_BUTTON"
            });
            contentLayout.Children.Add(optOutButton);

            var optOutSeparator = new HorizontalSeparatorFilled();
            optOutSeparator.SetValue(HorizontalSeparatorFilled.IsLowerBorderVisibleProperty, false);
            contentLayout.Children.Add(optOutSeparator);

            scrollView.Content = contentLayout;
            grid.Children.Add(scrollView);

            var buttonSeparator = new HorizontalSeparator();
            Grid.SetRow(buttonSeparator, 1);
            grid.Children.Add(buttonSeparator);

            var nextButton = new Button {
                Margin = new Thickness(16, 30, 16, 40),
                AutomationId = "NextButton"
            };
            Grid.SetRow(nextButton, 2);
            nextButton.SetBinding(Button.CommandProperty, new Binding("NextCommand"));
            nextButton.Style = (Style)FindResource("PrimaryButton");
            nextButton.Text = Translate(new StaticTranslateExtension {
                IsUppercase = true,
                Key = "ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.CONTINUE"
            });
            grid.Children.Add(nextButton);

            Content = grid;
        }

        /// <summary>
        /// Looks up application-level resources only, not the page's own dictionary.
        /// </summary>
        private static object FindResource(string key) => Application.Current.Resources[key];

        /// <summary>
        /// Passes a null service provider, so translation must not depend on one.
        /// </summary>
        private static string Translate(StaticTranslateExtension extension) =>
            (string)((IMarkupExtension)extension).ProvideValue(null);
    }
}
