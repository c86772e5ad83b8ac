/*
 * Maps the headline font keys to either the bold or the regular brand font family, with the family
 * string chosen by runtime platform.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Brands
{
    public sealed class BrandFonts : ResourceDictionary
    {
        public BrandFonts()
        {
            // On iOS a font is named by its family alone; every other platform gets file name,
            // '#', then family name, the form Android uses for bundled fonts.
            string fontBoldFamily = Device.RuntimePlatform == "iOS" ? "Interstate-Bold" : "Interstate-Bold.ttf#Interstate-Bold";
            string fontRegularFamily = Device.RuntimePlatform == "iOS" ? "Interstate-Regular" : "Interstate-Regular.ttf#Interstate-Regular";

            // Spaces Headline Fonts
            Add("Headine1BoldFont", fontBoldFamily);
            Add("Headine1RegularFont", fontRegularFamily);
            Add("Headine2BoldFont", fontBoldFamily);
            Add("Headine2RegularFont", fontRegularFamily);
            Add("Headine3BoldFont", fontBoldFamily);
        }
    }
}
