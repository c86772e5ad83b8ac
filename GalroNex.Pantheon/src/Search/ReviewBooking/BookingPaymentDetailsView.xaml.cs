/*
 * Builds the row template for one additional price: a two-column grid with the item's Key on the
 * left and its Value on the right. Markup extensions for the style lookup and the named reference
 * are resolved by hand. Each ProvideValue call receives a service provider from
 * CreateServiceProvider, which carries the target element, its parents from WithParents, and the
 * grid's name scope.
 */
namespace GalroNex.Pantheon.Search.ReviewBooking
{
    using System;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;
    using global::Xamarin.Forms.Xaml;
    using global::Xamarin.Forms.Xaml.Internals;

    public sealed partial class BookingPaymentDetailsView : global::Xamarin.Forms.ContentView
    {
        private sealed partial class AdditionalPriceTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                var nameScope = new NameScope();
                // The name scope is attached to the grid so that name lookups made while building
                // the labels have a scope to search.
                NameScope.SetNameScope(grid, nameScope);
                // The star column takes the remaining width for the wrapping title, and the auto
                // column fits the value text.
                grid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                };
                grid.ColumnSpacing = 0d;

                var titleLabel = new Label();
                titleLabel.Margin = new Thickness(20d, 0d, 16d, 7d);
                titleLabel.AutomationId = "AdditionalPriceTitle";
                titleLabel.FontSize = 14d;
                titleLabel.HorizontalOptions = LayoutOptions.Fill;
                titleLabel.LineBreakMode = LineBreakMode.WordWrap;
                titleLabel.Style = (Style)new StaticResourceExtension { Key = "TextGray" }
                    .ProvideValue(CreateServiceProvider(WithParents(titleLabel, grid), VisualElement.StyleProperty, nameScope));
                // The binding has no explicit source, so "Key" resolves against the row's binding
                // context.
                titleLabel.SetBinding(Label.TextProperty, new Binding("Key"));
                grid.Children.Add(titleLabel);

                var valueLabel = new Label();
                Grid.SetColumn(valueLabel, 1);
                valueLabel.Margin = new Thickness(16d, 0d, 16d, 7d);
                valueLabel.AutomationId = "AdditionalPriceValue";
                valueLabel.FontSize = 14d;
                valueLabel.HorizontalOptions = LayoutOptions.End;
                valueLabel.HorizontalTextAlignment = TextAlignment.End;
                // Looks up the element named "BookingPaymentDetails" through the reference
                // service. The target property is null because the result is used as a binding
                // source, not assigned to a property.
                var bookingPaymentDetails = new ReferenceExtension { Name = "BookingPaymentDetails" }
                    .ProvideValue(CreateServiceProvider(WithParents(valueLabel, grid), null, nameScope));
                // Visibility follows IsDiscountVisible on that named element rather than on the
                // row item, so the value label in every row shows or hides together.
                valueLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDiscountVisible", source: bookingPaymentDetails));
                valueLabel.Style = (Style)new StaticResourceExtension { Key = "TextGray" }
                    .ProvideValue(CreateServiceProvider(WithParents(valueLabel, grid), VisualElement.StyleProperty, nameScope));
                valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
                valueLabel.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(valueLabel);

                return grid;
            }

            private object[] WithParents(params object[] objects)
            {
                // The element comes first, then its given parents, then parentValues. For example,
                // WithParents(valueLabel, grid) with two parentValues gives [valueLabel, grid, p0,
                // p1].
                var result = new object[objects.Length + parentValues.Length];
                Array.Copy(objects, 0, result, 0, objects.Length);
                Array.Copy(parentValues, 0, result, objects.Length, parentValues.Length);
                return result;
            }

            private static IServiceProvider CreateServiceProvider(object[] objectAndParents, object targetProperty, INameScope nameScope)
            {
                // One target object is registered for both IProvideValueTarget and
                // IReferenceProvider.
                var target = new SimpleValueTargetProvider(objectAndParents, targetProperty, nameScope);
                var serviceProvider = new XamlServiceProvider();
                serviceProvider.Add(typeof(IProvideValueTarget), target);
                serviceProvider.Add(typeof(IReferenceProvider), target);
                return serviceProvider;
            }
        }
    }
}
