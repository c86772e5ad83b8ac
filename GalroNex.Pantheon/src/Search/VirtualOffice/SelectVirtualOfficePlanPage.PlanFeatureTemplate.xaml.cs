/*
 * Builds, in code, the row template that shows one plan feature as an icon glyph beside its
 * description text. Icon font, colour and label style are looked up first in the page's own
 * resources and then in the application's. The label's automation id combines a name from the
 * given layout's binding context with the feature description.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Search.VirtualOffice
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectVirtualOfficePlanPage : BaseContentPage<SelectVirtualOfficePlanPageViewModel>
    {
        public SelectVirtualOfficePlanPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each row made by the template binds to a ProductPlanFeature, while expandableLayout is
        /// the source for Content.Name, so that part of the id follows that element's context and
        /// not the row's.
        /// </summary>
        private DataTemplate CreatePlanFeatureTemplate(Element expandableLayout)
        {
            return new DataTemplate(() =>
            {
                var icon = new FontImageSource
                {
                    FontFamily = (string) FindStaticResource("PantheonIcons"),
                    Size = 16d,
                    Color = (Color) FindStaticResource("DarkTextColor"),
                };
                icon.SetBinding(FontImageSource.GlyphProperty, nameof(ProductPlanFeature.IconCode));

                var label = new Label
                {
                    Style = (Style) FindStaticResource("BodyDarkLabel"),
                };
                label.SetBinding(Label.TextProperty, nameof(ProductPlanFeature.Description));
                // For example, Content.Name "Gold" with Description "Mail handling" gives
                // "Gold_Mail handling_Feature_Label".
                label.SetBinding(Element.AutomationIdProperty, new MultiBinding
                {
                    StringFormat = "{0}_{1}_Feature_Label",
                    Bindings =
                    {
                        new Binding("BindingContext.Content.Name", source: expandableLayout),
                        new Binding(nameof(ProductPlanFeature.Description)),
                    },
                });

                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 16d,
                    Children =
                    {
                        new Image
                        {
                            Source = icon,
                        },
                        label,
                    },
                };
            });
        }

        /// <summary>
        /// Page resources take precedence over application resources for the same key; when neither
        /// dictionary holds the key, null is returned.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // Reached only when the page lookup failed, and it reuses value as the out target.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
