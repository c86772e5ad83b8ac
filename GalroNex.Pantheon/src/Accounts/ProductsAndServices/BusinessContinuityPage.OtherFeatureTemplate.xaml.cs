/*
 * Builds the template used to show each product plan feature as a horizontal row with a font icon
 * and a text label. The icon, the label text and the trigger are bound to the feature item itself.
 * The label's automation id also pulls in the name of the content behind the enclosing expandable
 * layout.
 */
namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
    using GalroNex.Pantheon.Models.Models.Products;
    using Xamarin.Forms;

    public sealed partial class BusinessContinuityPage : BaseContentPage<BusinessContinuityPageViewModel>
    {
        public BusinessContinuityPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The template holds on to expandableLayout so that every row it creates can resolve the
        /// parent's content name for the automation id.
        /// </summary>
        internal static DataTemplate CreateFeatureTemplate(BindableObject expandableLayout)
        {
            // The factory runs once per displayed item, so each row gets fresh views and reads the
            // shared application resources at that moment.
            return new DataTemplate(() =>
            {
                var iconSource = new FontImageSource
                {
                    FontFamily = (string)Application.Current.Resources["PantheonIcons"],
                    Size = 16,
                    Color = (Color)Application.Current.Resources["DarkTextColor"]
                };
                // The binding has no explicit source, so the glyph comes from the row's own
                // feature item.
                iconSource.SetBinding(
                    FontImageSource.GlyphProperty,
                    nameof(ProductPlanFeature.IconCode));

                var label = new Label
                {
                    Style = (Style)Application.Current.Resources["BodyDarkLabel"],
                };
                label.SetBinding(Label.TextProperty, nameof(ProductPlanFeature.Description));

                // For example, a content named "Backup" and a description "Daily snapshots" give
                // "Backup_Daily snapshots_Feature_Label".
                label.SetBinding(
                    Element.AutomationIdProperty,
                    new MultiBinding
                    {
                        Bindings =
                        {
                            new Binding("BindingContext.Content.Name", source: expandableLayout),
                            new Binding(nameof(ProductPlanFeature.Description)),
                        },
                        StringFormat = "{0}_{1}_Feature_Label"
                    });

                // When the item's ExplanationRequired matches the trigger value, this overrides
                // the plain description binding set above.
                label.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding(nameof(ProductPlanFeature.ExplanationRequired)),
                    Value = "True",
                    Setters =
                    {
                        new Setter
                        {
                            // For example, "Daily snapshots" is shown as "Daily snapshots**".
                            Property = Label.TextProperty,
                            Value = new Binding(nameof(ProductPlanFeature.Description), stringFormat: "{0}**")
                        },
                    }
                });

                // The 16-unit spacing keeps the icon apart from the label text.
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 16,
                    Children =
                    {
                        new Image
                            {
                                Source = iconSource
                            },
                        label,
                    },
                };
            });
        }
    }
}
