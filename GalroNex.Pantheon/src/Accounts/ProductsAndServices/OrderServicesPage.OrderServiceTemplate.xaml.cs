/*
 * Builds in code the item template for the order-services list. Each row is a two-by-two grid
 * holding a checkbox, a bold title, a description beneath it and a bottom separator, bound to the
 * item's IsSelected, Title and Description. Tapping anywhere on the row runs SelectServiceCommand
 * from the orderServices element's BindingContext, with the item itself as the parameter. Styles
 * are looked up in the page's resources first and then in the application's. Leading margins go
 * through FlowDirectionThicknessExtension, which is given a small service provider that reports
 * the control as the target of a Margin assignment.
 */
using System;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    public partial class OrderServicesPage : BaseContentPage<OrderServicesViewModel>
    {
        private DataTemplate CreateOrderServiceTemplate()
        {
            // The factory runs once for each created row, so every row gets its own controls and
            // its own gesture recognizer.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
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

                var tapGesture = new TapGestureRecognizer();
                // The row's own BindingContext is the list item, so the command is reached through
                // the orderServices element's BindingContext instead.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectServiceCommand", source: orderServices));
                // The "." path passes the whole item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var checkbox = new Checkbox();
                Grid.SetRow(checkbox, 0);
                Grid.SetColumn(checkbox, 0);
                checkbox.Margin = FlowDirectionThickness(checkbox, new Thickness(16, 16, 0, 0));
                checkbox.HorizontalOptions = LayoutOptions.Start;
                // Taps on the checkbox fall through to the grid's gesture, so selection changes
                // only through the command and the box just mirrors IsSelected.
                checkbox.InputTransparent = true;
                checkbox.SetBinding(Checkbox.IsCheckedProperty, new Binding("IsSelected"));
                checkbox.VerticalOptions = LayoutOptions.Start;
                grid.Children.Add(checkbox);

                var titleLabel = new Label();
                Grid.SetRow(titleLabel, 0);
                Grid.SetColumn(titleLabel, 1);
                titleLabel.Margin = FlowDirectionThickness(titleLabel, new Thickness(16, 16, 0, 0));
                titleLabel.Style = FindStyle("TextBoldGray");
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.VerticalOptions = LayoutOptions.Start;
                grid.Children.Add(titleLabel);

                var descriptionLabel = new Label();
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumn(descriptionLabel, 1);
                // This margin is a plain Thickness and is not adjusted for flow direction.
                descriptionLabel.Margin = new Thickness(16, 0, 16, 16);
                descriptionLabel.Style = FindStyle("SmallTextGray");
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
                descriptionLabel.VerticalOptions = LayoutOptions.Start;
                grid.Children.Add(descriptionLabel);

                var separator = new HorizontalSeparator();
                // Spanning both rows and columns and aligning to End places the separator along
                // the full width of the row's bottom edge.
                Grid.SetRowSpan(separator, 2);
                Grid.SetColumnSpan(separator, 2);
                separator.VerticalOptions = LayoutOptions.End;
                grid.Children.Add(separator);

                return grid;
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                // The cast throws InvalidCastException if the key holds something other than a
                // Style.
                return (Style)value;
            }

            return (Style)Application.Current.Resources[key];
        }

        private static Thickness FlowDirectionThickness(BindableObject target, Thickness value)
        {
            var extension = new FlowDirectionThicknessExtension { Value = value };
            // Calling the extension directly needs a provider that answers the target query the
            // XAML loader would normally answer.
            return (Thickness)((IMarkupExtension)extension).ProvideValue(new MarginTargetProvider(target));
        }

        private sealed class MarginTargetProvider : IServiceProvider, IProvideValueTarget
        {
            public MarginTargetProvider(object targetObject)
            {
                TargetObject = targetObject;
            }

            public object TargetObject { get; }

            /// <summary>
            /// The target property is always MarginProperty, whatever the target object is.
            /// </summary>
            public object TargetProperty => View.MarginProperty;

            public object GetService(Type serviceType)
            {
                // Only IProvideValueTarget is served, and every other service type gets null.
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }
}
