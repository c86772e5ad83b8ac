// BusinessContinuityPage.FeatureTemplate: the plan-feature row loader that PlanTemplate (BusinessContinuityPage.g.cs) instantiates, after SelectVirtualOfficePlanPage's feature row.
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        private sealed partial class FeatureTemplate
        {
            internal BusinessContinuityPage root;

            /// <summary>
            /// One row per plan feature: its icon glyph (IconCode, PantheonIcons font) beside its description.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var icon = new FontImageSource
                {
                    FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                    Size = 16d,
                    Color = (Color)Application.Current.Resources["DarkTextColor"]
                };
                icon.SetBinding(FontImageSource.GlyphProperty, nameof(ProductPlanFeature.IconCode));

                var label = new Label
                {
                    Style = (Style)Application.Current.Resources["BodyDarkLabel"]
                };
                label.SetBinding(Label.TextProperty, nameof(ProductPlanFeature.Description));

                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 16d,
                    Children =
                    {
                        new Image { Source = icon },
                        label
                    }
                };
            }
        }
    }
}
