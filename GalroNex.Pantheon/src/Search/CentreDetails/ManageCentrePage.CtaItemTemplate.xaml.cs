/*
 * Builds the item template for a horizontally scrolling call-to-action list on the centre
 * management page in C# instead of XAML. Each item is a FeatureSwitcher keyed by the item's Id,
 * holding a CtaItemTemplate bound to the item's Image, Label, IsRedirectVisible and TapCommand.
 * The item's width and height follow the nearest HorizontalScrollablePanel ancestor. Its
 * background colour is resolved by FindStaticResource, which checks page resources before
 * application resources.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
    {
        private DataTemplate CreateCtaItemDataTemplate()
        {
            // The factory lambda runs for each realised item, so every item gets its own switcher
            // and template instances.
            return new DataTemplate(() =>
            {
                var featureSwitcher = new FeatureSwitcher();
                featureSwitcher.SetBinding(FeatureSwitcher.FeatureIdProperty, "Id");

                var ctaItemTemplate = new CtaItemTemplate();
                ctaItemTemplate.SetValue(View.MarginProperty, new Thickness(0d, 0d, 0d, 5d));
                // The cast throws if the resolved resource is not a Color, and the lookup runs
                // each time an item is created.
                ctaItemTemplate.BackgroundColor = (Color)FindStaticResource("LightBackgroundColor");
                ctaItemTemplate.SetValue(CtaItemTemplate.FirstRowHeightProperty, new GridLength(1, GridUnitType.Star));
                ctaItemTemplate.SetValue(CtaItemTemplate.FontSizeProperty, 14d);
                // Height and width come from the panel's ItemHeight and ItemWidth, not from the
                // item's own data, so all items share one size.
                ctaItemTemplate.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding("ItemHeight", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(HorizontalScrollablePanel))));
                ctaItemTemplate.SetBinding(CtaItemTemplate.ImageProperty, "Image");
                ctaItemTemplate.SetValue(CtaItemTemplate.ImageHeightProperty, 40d);
                ctaItemTemplate.SetBinding(CtaItemTemplate.IsRedirectVisibleProperty, "IsRedirectVisible");
                ctaItemTemplate.SetBinding(CtaItemTemplate.LabelProperty, "Label");
                ctaItemTemplate.SetValue(CtaItemTemplate.LabelMaxLinesProperty, 4);
                ctaItemTemplate.SetValue(CtaItemTemplate.LabelVerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                ctaItemTemplate.SetValue(Grid.RowSpacingProperty, 0d);
                ctaItemTemplate.SetValue(CtaItemTemplate.SecondRowHeightProperty, new GridLength(1, GridUnitType.Star));
                ctaItemTemplate.SetBinding(CtaItemTemplate.TapCommandProperty, "TapCommand");
                ctaItemTemplate.SetBinding(VisualElement.WidthRequestProperty,
                    new Binding("ItemWidth", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(HorizontalScrollablePanel))));

                // The template is attached as the switcher's enabled content, and the switcher is
                // what the DataTemplate returns.
                featureSwitcher.SetValue(FeatureSwitcher.FeatureEnabledContentProperty, ctaItemTemplate);
                return featureSwitcher;
            });
        }

        private object FindStaticResource(string key)
        {
            // Resources may be null on the page, so it is checked before the lookup.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // This indexer throws KeyNotFoundException when the key is also absent from the
            // application resources.
            return Application.Current.Resources[key];
        }
    }
}
