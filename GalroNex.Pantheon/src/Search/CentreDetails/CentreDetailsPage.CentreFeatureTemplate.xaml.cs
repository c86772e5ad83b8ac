/*
 * Builds the item template for centre features: each item gets a label that is start-aligned for
 * the current flow direction, styled from page or application resources, and bound to the
 * feature's name.
 */
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class CentreDetailsPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<CentreDetailsPageViewModel>
    {
        // Item template for a centre feature: a grey bullet line bound to the feature's name.
        private DataTemplate CreateCentreFeatureTemplate()
        {
            // The factory is passed as a delegate, so a fresh label is built for every item rather
            // than one being shared.
            return new DataTemplate(CreateCentreFeatureLabel);
        }

        private object CreateCentreFeatureLabel()
        {
            var label = new Label();
            label.FontSize = 14;
            // The markup extension is invoked directly with no service provider, and its result is
            // cast to the text alignment.
            label.HorizontalTextAlignment = (TextAlignment)((IMarkupExtension)new FlowDirectionExtension
            {
                Key = FlowDirectionType.StartTextAlignment
            }).ProvideValue(null);
            label.Style = FindStyle("BodyTextGray");
            // A feature named "Parking" displays as "•  Parking".
            label.SetBinding(Label.TextProperty, new Binding(nameof(CentreFeature.Name), stringFormat: "•  {0}"));
            return label;
        }

        private Style FindStyle(string key)
        {
            // Page resources win over application resources. A missing key or a non-Style value
            // yields null, which leaves the label's default style.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            return null;
        }
    }
}
