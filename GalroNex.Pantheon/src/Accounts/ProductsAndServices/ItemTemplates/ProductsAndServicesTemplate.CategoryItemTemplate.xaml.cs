/*
 * Builds the view for one category row in code: a two-row grid with a separator on top, then a
 * label showing the bound name and count beside an uppercase "manage" button. Styles are looked up
 * in the resources of the elements held in parentValues, falling back to the application's
 * resources. The button's command comes from the element named "itemRoot" in an enclosing name
 * scope. Each call to LoadDataTemplate creates a new grid, so rows never share views.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices.ItemTemplates
{
    using Application = Xamarin.Forms.Application;

    public partial class ProductsAndServicesTemplate : Grid
    {
        private sealed partial class CategoryItemTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    RowSpacing = 0
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The content row is fixed at 70 units and the button column at 100, while the
                // first column takes whatever width remains.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });

                var horizontalSeparator = new HorizontalSeparator
                {
                    Margin = new Thickness(8, 0)
                };
                Grid.SetRow(horizontalSeparator, 0);
                // Spanning both columns makes the separator run the full row width above the label
                // and button.
                Grid.SetColumnSpan(horizontalSeparator, 2);
                grid.Children.Add(horizontalSeparator);

                var label = new Label
                {
                    Margin = new Thickness(16, 23, 16, 23),
                    AutomationId = "CategoryItem",
                    HorizontalOptions = LayoutOptions.Start
                };
                Grid.SetRow(label, 1);
                Grid.SetColumn(label, 0);
                // FindResource returns null for an unknown key, and casting null to Style leaves
                // the label with no style set.
                label.Style = (Style)FindResource("HeaderLabel");
                label.VerticalOptions = LayoutOptions.Center;

                // The label text is built from spans, so a Name of "Cars" with a Count of 3 shows
                // as "Cars (3)".
                var formattedString = new FormattedString();
                var nameSpan = new Span();
                nameSpan.SetBinding(Span.TextProperty, new Binding("Name"));
                formattedString.Spans.Add(nameSpan);
                formattedString.Spans.Add(new Span { Text = " (" });
                var countSpan = new Span();
                countSpan.SetBinding(Span.TextProperty, new Binding("Count"));
                formattedString.Spans.Add(countSpan);
                formattedString.Spans.Add(new Span { Text = ")" });
                label.FormattedText = formattedString;
                grid.Children.Add(label);

                var button = new Button
                {
                    AutomationId = "ManageButton"
                };
                Grid.SetRow(button, 1);
                Grid.SetColumn(button, 1);
                // The command is bound against the itemRoot element rather than the row's own
                // context, while the next line passes the row's item itself as the command
                // parameter.
                button.SetBinding(Button.CommandProperty, new Binding("ManageCommand", source: FindReference("itemRoot")));
                button.SetBinding(Button.CommandParameterProperty, new Binding("."));
                button.Style = (Style)FindResource("TertiaryHeaderButton");
                var manageText = new StaticTranslateExtension
                {
                    IsUppercase = true,
                    Key = "ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.MANAGE_ACTION"
                };
                // ProvideValue is given a null service provider, and the result is cast straight
                // to string for the button text.
                button.Text = (string)((IMarkupExtension)manageText).ProvideValue(null);
                grid.Children.Add(button);

                return grid;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var value in parentValues)
                    {
                        // Parents are checked in the order parentValues yields them, and the first
                        // VisualElement holding the key wins, shadowing any later ones.
                        if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        {
                            return resource;
                        }
                    }
                }

                // Application-wide resources are consulted only after no parent element supplies
                // the key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationResource))
                {
                    return applicationResource;
                }

                return null;
            }

            private object FindReference(string name)
            {
                if (parentValues == null)
                {
                    return null;
                }

                foreach (var value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        // GetNameScope can return null for an element without a scope, hence the
                        // null-conditional; the first scope that knows the name wins.
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }

                // Reached when no parent's scope defines the name.
                return null;
            }
        }
    }
}
