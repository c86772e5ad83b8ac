/*
 * Builds, in code, the view for one vendor in a grid of vendor logos, and finds the resources it
 * needs. CreateVendorTemplate wraps a Grid holding a CachedImage in a ContentView. The bindings
 * read each item's Id and Logo. The Id sets the automation ids and, through the looked-up
 * converter, the cell's row and column. A tap runs this view's partner command with the item.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Benefits;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Home.BusinessSavings {
    using Application = Xamarin.Forms.Application;

    public partial class TechSavingsProgramView  : BaseContentView {

        private View CreateVendorTemplate() {
            var positionConverter = (IValueConverter)FindStaticResource("IndexToGridPositionConverter");
            var isTablet = Device.Idiom == TargetIdiom.Tablet;

            var vendorView = new ContentView();
            vendorView.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}ContentView"));
            // The same Id goes through the converter twice, once with "row" and once with
            // "column", so a single item value gives both grid coordinates.
            vendorView.SetBinding(Grid.RowProperty, new Binding("Id", converter: positionConverter, converterParameter: "row"));
            vendorView.SetBinding(Grid.ColumnProperty, new Binding("Id", converter: positionConverter, converterParameter: "column"));

            var vendorGrid = new Grid {
                HeightRequest = isTablet ? 30 : 25
            };
            vendorGrid.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}Grid"));

            var tapGesture = new TapGestureRecognizer();
            // With source set to this view, the path reads the command from this view's
            // BindingContext rather than from the vendor item, while "." passes the tapped item
            // itself as the parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenPartnerCommand", source: this));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            vendorGrid.GestureRecognizers.Add(tapGesture);

            var logo = new CachedImage {
                HeightRequest = isTablet ? 30 : 25,
                WidthRequest = isTablet ? 150 : 90,
                DownsampleToViewSize = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit
            };
            logo.SetBinding(Element.AutomationIdProperty, new Binding("Id", stringFormat: "{0}Logo"));
            logo.SetBinding(CachedImage.SourceProperty, new Binding("Logo"));
            vendorGrid.Children.Add(logo);

            vendorView.Content = vendorGrid;
            return vendorView;
        }

        private object FindStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            // Falls back to app-wide resources; yields null if there is no current Application.
            return Application.Current?.Resources[key];
        }
    }

}
