/*
 * Builds the visual tree for a collapsible group header: a three-column grid holding an icon, a
 * title and a chevron, with a separator along the bottom. LoadDataTemplate creates the elements,
 * binds them to the group's IconCode, GroupTitle and IsExpanded values, and fills colours, fonts
 * and styles from static resources. Those lookups go through CreateServiceProvider, which joins
 * the elements being set, their containers and the parentValues array into the parent chain that
 * markup extensions search. parentValues must be assigned before LoadDataTemplate runs.
 */
using System;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices {
    public partial class OrderServicesPage : GalroNex.Pantheon.Common.Pages.BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices.OrderServicesViewModel> {

        private sealed partial class GroupHeaderTemplate {

            /// <summary>
            /// Ancestor objects placed after the template's own elements in every resource lookup.
            /// It must be non-null before LoadDataTemplate is called, because CreateServiceProvider
            /// reads its Length.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call returns a new Grid with its own name scope, so every group header gets its
            /// own element instances.
            /// </summary>
            internal object LoadDataTemplate() {
                var headerGrid = new Grid();
                var nameScope = new NameScope();
                // The name scope is attached to the root so that lookups made for any child
                // element resolve within this header.
                NameScope.SetNameScope(headerGrid, nameScope);

                headerGrid.BackgroundColor = (Color)ProvideStaticResource("PageBackgroundColor", nameScope, VisualElement.BackgroundColorProperty, headerGrid);
                headerGrid.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: RelativeBindingSource.Self));
                // The auto-width outer columns hold the icon and the chevron, and the star-width
                // middle column gives the title all remaining width.
                headerGrid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                };
                headerGrid.ColumnSpacing = 0d;

                var groupIcon = new Image();
                var groupIconSource = new FontImageSource();
                groupIcon.SetValue(Grid.ColumnProperty, 0);
                var marginExtension = new FlowDirectionThicknessExtension {
                    Value = new Thickness(16d, 0d, 10d, 0d)
                };
                // The margin comes from the extension's ProvideValue rather than being assigned
                // directly, and it gets the same parent chain as the resource lookups.
                groupIcon.Margin = (Thickness)((IMarkupExtension)marginExtension).ProvideValue(CreateServiceProvider(nameScope, View.MarginProperty, groupIcon, headerGrid));
                groupIconSource.FontFamily = (string)ProvideStaticResource("PantheonIcons", nameScope, FontImageSource.FontFamilyProperty, groupIconSource, groupIcon, headerGrid);
                // The glyph comes from the group's IconCode, drawn at 20 units with the
                // PantheonIcons font family.
                groupIconSource.SetBinding(FontImageSource.GlyphProperty, new Binding("IconCode"));
                groupIconSource.Size = 20d;
                groupIconSource.Color = (Color)ProvideStaticResource("PrimaryColor", nameScope, FontImageSource.ColorProperty, groupIconSource, groupIcon, headerGrid);
                groupIcon.Source = groupIconSource;
                headerGrid.Children.Add(groupIcon);

                var groupTitle = new Label();
                groupTitle.SetValue(Grid.ColumnProperty, 1);
                groupTitle.Margin = new Thickness(0d, 14d);
                groupTitle.AutomationId = "BenefitsDescriptionTitle";
                groupTitle.Style = (Style)ProvideStaticResource("HeaderLabel", nameScope, VisualElement.StyleProperty, groupTitle, headerGrid);
                groupTitle.SetBinding(Label.TextProperty, new Binding("GroupTitle"));
                groupTitle.VerticalOptions = LayoutOptions.Center;
                headerGrid.Children.Add(groupTitle);

                var chevron = new Image();
                var chevronSource = new FontImageSource();
                chevron.SetValue(Grid.ColumnProperty, 2);
                chevron.Margin = new Thickness(16d, 0d);
                chevron.AutomationId = "ChevronImage";
                chevron.HeightRequest = 12d;
                chevron.HorizontalOptions = LayoutOptions.End;
                // The resting rotation is 90 degrees. While the trigger below matches, the
                // rotation is -90, which turns the chevron 180 degrees. When IsExpanded stops
                // matching, the rotation goes back to 90.
                chevron.Rotation = 90d;
                chevron.VerticalOptions = LayoutOptions.Center;
                chevron.WidthRequest = 12d;
                chevronSource.FontFamily = (string)ProvideStaticResource("PantheonIcons", nameScope, FontImageSource.FontFamilyProperty, chevronSource, chevron, headerGrid);
                chevronSource.Glyph = "\uE978";
                chevronSource.Size = 12d;
                chevronSource.Color = (Color)ProvideStaticResource("PrimaryColor", nameScope, FontImageSource.ColorProperty, chevronSource, chevron, headerGrid);
                chevron.Source = chevronSource;

                // The trigger compares the bound IsExpanded value with the string "True".
                var expandedTrigger = new DataTrigger(typeof(Image)) {
                    Binding = new Binding("IsExpanded"),
                    Value = "True"
                };
                expandedTrigger.Setters.Add(new Setter {
                    Property = VisualElement.RotationProperty,
                    Value = -90d
                });
                chevron.Triggers.Add(expandedTrigger);
                headerGrid.Children.Add(chevron);

                var separator = new HorizontalSeparator();
                // Spanning all three columns and aligned to the end, the separator draws across
                // the full bottom edge of the header.
                separator.SetValue(Grid.ColumnSpanProperty, 3);
                separator.VerticalOptions = LayoutOptions.End;
                headerGrid.Children.Add(separator);

                return headerGrid;
            }

            /// <summary>
            /// The elements are listed from the target outward, for example (groupIconSource,
            /// groupIcon, headerGrid), so the resource search runs from the innermost object out to
            /// parentValues.
            /// </summary>
            private object ProvideStaticResource(string key, INameScope nameScope, BindableProperty property, params object[] elements) {
                var resourceExtension = new StaticResourceExtension { Key = key };
                return ((IMarkupExtension)resourceExtension).ProvideValue(CreateServiceProvider(nameScope, property, elements));
            }

            private IServiceProvider CreateServiceProvider(INameScope nameScope, BindableProperty property, params object[] elements) {
                // The parent chain puts the elements first and parentValues after them. With three
                // elements and two parent values, the array holds five entries: indices 0 to 2 are
                // the elements and 3 to 4 are the parents.
                var objectAndParents = new object[elements.Length + parentValues.Length];
                Array.Copy(elements, 0, objectAndParents, 0, elements.Length);
                Array.Copy(parentValues, 0, objectAndParents, elements.Length, parentValues.Length);
                var valueTarget = new SimpleValueTargetProvider(objectAndParents, property, nameScope);
                var serviceProvider = new XamlServiceProvider();
                // One value target is registered for both services, so target-object queries and
                // name-reference lookups share the same parent chain and name scope.
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                return serviceProvider;
            }
        }
    }
}
