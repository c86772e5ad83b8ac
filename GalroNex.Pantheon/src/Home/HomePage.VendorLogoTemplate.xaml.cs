/*
 * Builds, in code, the view for one vendor logo cell: a cached, downsampled logo image centred in
 * a padded, tinted grid, wrapped in a ContentView that places itself in a parent Grid. Each
 * binding reads from the vendor bound as the cell's context. Resources are resolved through
 * FindResource, which checks parentValues before the application resources.
 */
using System.Threading.Tasks;

using FFImageLoading.Forms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Base;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Bookings;
using Task = System.Threading.Tasks.Task;

namespace GalroNex.Pantheon.Home
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        private sealed partial class VendorLogoTemplate
        {
            internal object LoadDataTemplate()
            {
                // The resource must be an IValueConverter, or this cast throws before any view is
                // built.
                var gridPositionConverter = (IValueConverter) FindResource("IndexToGridPositionConverter");

                var logoImage = new CachedImage
                {
                    WidthRequest = new OnIdiom<double> {Default = 150, Tablet = 200},
                    DownsampleToViewSize = true,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                // The automation ids come from the vendor id, so a vendor with Id 42 gets "42Logo"
                // here and "42Grid" on the grid.
                logoImage.SetBinding(Element.AutomationIdProperty, new Binding(nameof(Vendor.Id), stringFormat: "{0}Logo"));
                logoImage.SetBinding(CachedImage.SourceProperty, new Binding(nameof(Vendor.Logo)));

                var logoGrid = new Grid
                {
                    Padding = new Thickness(4, 0),
                    HeightRequest = new OnIdiom<double> {Default = 65, Tablet = 90},
                    BackgroundColor = (Color) FindResource("LightBackgroundColor"),
                    Children =
                    {
                        logoImage
                    }
                };
                logoGrid.SetBinding(Element.AutomationIdProperty, new Binding(nameof(Vendor.Id), stringFormat: "{0}Grid"));

                var view = new ContentView
                {
                    Content = logoGrid
                };
                // Row and column both come from the vendor's Id through the same converter, with
                // "row" or "column" as the parameter. The cell's placement therefore depends on
                // that converter, not on the order of the items.
                view.SetBinding(Grid.RowProperty, new Binding(nameof(Vendor.Id), converter: gridPositionConverter, converterParameter: "row"));
                view.SetBinding(Grid.ColumnProperty, new Binding(nameof(Vendor.Id), converter: gridPositionConverter, converterParameter: "column"));

                return view;
            }

            private object FindResource(string key)
            {
                // Parents are checked in sequence, and the first visual element whose own
                // Resources holds the key wins. Non-visual entries and null dictionaries are
                // skipped.
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // When no parent supplies the key, it falls back to the application-wide
                // dictionary, whose indexer throws if the key is absent there too.
                return Application.Current.Resources[key];
            }
        }
    }
}
