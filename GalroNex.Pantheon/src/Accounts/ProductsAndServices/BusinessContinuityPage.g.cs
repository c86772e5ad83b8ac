namespace GalroNex.Pantheon.Accounts.ProductsAndServices {
    using Application = Xamarin.Forms.Application;

    using GalroNex.Pantheon.Common.Components;
    using GalroNex.Pantheon.Common.MarkupExtensions;
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Models.Models.Enums;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Internals;
    
    
    [XamlFilePathAttribute("Accounts\\ProductsAndServices\\BusinessContinuityPage.xaml")]
    public sealed partial class BusinessContinuityPage : BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.BusinessContinuityPageViewModel> {
        
        private sealed partial class PlanTemplate {
            internal BusinessContinuityPage root;
            internal object[] parentValues;

            internal object LoadDataTemplate() {
                var expandableLayout = new ExpandableLayout { StyleId = "expandableLayout" };
                var pricingContainer = new StackLayout { StyleId = "PricingContainer" };
                var planLayout = new StackLayout { Padding = new Thickness(16, 0), Spacing = 0 };

                planLayout.Children.Add(new HorizontalSeparatorFilled { Margin = new Thickness(-16, 0, -16, 24) });

                var header = new Grid {
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    ColumnSpacing = 16,
                    RowDefinitions = {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    RowSpacing = 0
                };

                var nameLabel = new Label {
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = (Style)FindResource("Headline1Bold")
                };
                nameLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "PlanNameLabel_{0}"));
                nameLabel.SetBinding(Label.TextProperty, "Content.Name");
                header.Children.Add(nameLabel, 0, 0);

                var subtitleLabel = new Label {
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    IsVisible = false,
                    Style = (Style)FindResource("Headline1Regular"),
                    Text = Translate("ACCOUNT.WORKSPACES_AND_SERVICES.END_AGREEMENT.BUSINESS_CONTINUITY_PAGE.3_MONTHS_ONLY")
                };
                subtitleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "PlanSubtitleLabel_{0}"));
                subtitleLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("ProductVariantType"),
                    Value = ProductVariantType.ThreeMonthsOnly,
                    Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
                });
                header.Children.Add(subtitleLabel, 0, 1);

                var promoPill = new Pill {
                    Margin = new Thickness(0, 4, 0, 0),
                    AutomationId = "PromoPill",
                    BackgroundColor = (Color)FindResource("SecondaryColor")
                };
                promoPill.SetBinding(VisualElement.IsVisibleProperty, new Binding("Content.PromoText", converter: (IValueConverter)FindResource("NotNullOrEmptyConverter")));
                promoPill.SetBinding(Pill.TextProperty, "Content.PromoText");
                header.Children.Add(promoPill, 0, 2);

                var expandIcon = new Image {
                    AutomationId = "ExpandCollapseIcon",
                    Source = new FontImageSource {
                        FontFamily = (string)FindResource("PantheonIcons"),
                        Glyph = "\uEA20",
                        Size = 24,
                        Color = (Color)FindResource("PrimaryColor")
                    }
                };
                expandIcon.Triggers.Add(new DataTrigger(typeof(Image)) {
                    Binding = new Binding("IsExpanded", source: expandableLayout),
                    Value = "True",
                    Setters = {
                        new Setter {
                            Property = Image.SourceProperty,
                            Value = new FontImageSource {
                                FontFamily = (string)FindResource("PantheonIcons"),
                                Glyph = "\uEA1F",
                                Size = 24,
                                Color = (Color)FindResource("PrimaryColor")
                            }
                        }
                    }
                });
                header.Children.Add(expandIcon, 1, 0);

                expandableLayout.ExpandableParentView = header;

                var details = new StackLayout { Spacing = 0 };

                var descriptionLabel = new Label {
                    Margin = new Thickness(0, 16, 0, 12),
                    Style = (Style)FindResource("BodyDarkLabel")
                };
                descriptionLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "VirtualOfficePlanDescriptionLabel_{0}"));
                descriptionLabel.SetBinding(Label.TextProperty, "Content.Description");
                details.Children.Add(descriptionLabel);

                var featuresLayout = new StackLayout { Margin = new Thickness(0, 0, 0, 16), Spacing = 8 };
                featuresLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Content.Features");
                BindableLayout.SetItemTemplate(featuresLayout, new DataTemplate(new FeatureTemplate { root = root }.LoadDataTemplate));
                details.Children.Add(featuresLayout);

                var comparePlansLabel = new Label {
                    Margin = new Thickness(0, 0, 0, 16),
                    Style = (Style)FindResource("TertiaryContentLabel"),
                    Text = Translate("PRODUCTS.SELECT_VIRTUAL_OFFICE_PLAN_PAGE.COMPARE_PLANS"),
                    TextDecorations = TextDecorations.Underline
                };
                comparePlansLabel.SetBinding(Element.AutomationIdProperty, new Binding("Content.Name", stringFormat: "ComparePlansLabel_{0}"));
                var comparePlansTap = new TapGestureRecognizer();
                comparePlansTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ComparePlansCommand", source: root));
                comparePlansLabel.GestureRecognizers.Add(comparePlansTap);
                comparePlansLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = new Binding("BindingContext.Items.Count", source: root),
                    Value = "1",
                    Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
                });
                details.Children.Add(comparePlansLabel);

                details.Children.Add(new HorizontalSeparator());

                expandableLayout.ExpandableChildView = details;
                planLayout.Children.Add(expandableLayout);

                pricingContainer.Margin = new Thickness(0, 8, 0, 16);
                pricingContainer.SetBinding(BindableLayout.ItemsSourceProperty, "Pricing");
                BindableLayout.SetItemTemplate(pricingContainer, root.CreatePricingTemplate(pricingContainer));
                planLayout.Children.Add(pricingContainer);

                return planLayout;
            }

            private object FindResource(string key) {
                if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out object value)) {
                    return value;
                }
                return Application.Current.Resources[key];
            }

            private static string Translate(string key) {
                return (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);
            }
        }
    }
}
