/*
 * Builds, in code, the view tree for one call-to-action item in the search home page: a
 * FeatureSwitcher whose FeatureEnabledContent is a ContentView holding a CtaItemTemplate. Item
 * data (Id, Image, Label, IsRedirectVisible, TapCommand) binds from the CtaItemModel binding
 * context, while margin, font size and image height come from the nearest enclosing CtaFlexLayout.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Home
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class SearchHomePage : BaseContentPage<SearchHomePageViewModel>, IScrollToTopAware
    {
        private sealed partial class CtaItemTemplateLoader
        {
            /// <summary>
            /// Each call creates new view instances, so no view is shared between rendered items.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var featureSwitcher = new FeatureSwitcher();
                var contentView = new ContentView();
                var ctaItemTemplate = new CtaItemTemplate();

                contentView.StyleId = "this";

                // Bindings without a source resolve against the inherited binding context, here
                // the item's CtaItemModel.
                featureSwitcher.SetBinding(FeatureSwitcher.FeatureIdProperty, new Binding(nameof(CtaItemModel.Id)));

                // FindAncestor resolves to the nearest CtaFlexLayout up the visual tree; until the
                // view is attached there, the binding has no source.
                contentView.SetBinding(View.MarginProperty,
                    new Binding("ItemMargin", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CtaFlexLayout))));
                // Height follows the view's own width, so each cell is square: a width of 120
                // gives a HeightRequest of 120.
                contentView.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(nameof(VisualElement.Width), source: contentView));

                ctaItemTemplate.BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"];
                // With both rows at one star and no row spacing, the height splits evenly: 120
                // gives two rows of 60.
                ctaItemTemplate.SetValue(CtaItemTemplate.FirstRowHeightProperty, new GridLength(1, GridUnitType.Star));
                ctaItemTemplate.SetBinding(CtaItemTemplate.FontSizeProperty,
                    new Binding("LabelFontSize", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CtaFlexLayout))));
                ctaItemTemplate.SetBinding(CtaItemTemplate.ImageProperty, new Binding(nameof(CtaItemModel.Image)));
                ctaItemTemplate.SetBinding(CtaItemTemplate.ImageHeightProperty,
                    new Binding("ImageHeight", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CtaFlexLayout))));
                ctaItemTemplate.SetBinding(CtaItemTemplate.IsRedirectVisibleProperty, new Binding(nameof(CtaItemModel.IsRedirectVisible)));
                ctaItemTemplate.SetBinding(CtaItemTemplate.LabelProperty, new Binding(nameof(CtaItemModel.Label)));
                ctaItemTemplate.SetValue(CtaItemTemplate.LabelMaxLinesProperty, 4);
                ctaItemTemplate.SetValue(CtaItemTemplate.LabelVerticalOptionsProperty, LayoutOptions.CenterAndExpand);
                ctaItemTemplate.SetValue(Grid.RowSpacingProperty, 0d);
                ctaItemTemplate.SetValue(CtaItemTemplate.SecondRowHeightProperty, new GridLength(1, GridUnitType.Star));
                ctaItemTemplate.SetBinding(CtaItemTemplate.TapCommandProperty, new Binding(nameof(CtaItemModel.TapCommand)));

                // The tree is assembled inside out, and the FeatureSwitcher is returned as the
                // root.
                contentView.SetValue(ContentView.ContentProperty, ctaItemTemplate);
                featureSwitcher.SetValue(FeatureSwitcher.FeatureEnabledContentProperty, contentView);
                return featureSwitcher;
            }
        }
    }
}
