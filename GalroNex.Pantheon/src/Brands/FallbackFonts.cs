/*
 * Registers five fallback font keys (bold, regular, light, black, bold italic), with values chosen
 * once by runtime platform when the dictionary is built.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Brands
{
    public sealed class FallbackFonts : ResourceDictionary
    {
        public FallbackFonts()
        {
            // iOS gets plain font names and every other platform gets the file-name-plus-family
            // form, so both branches must add the same keys for lookups to resolve on each
            // platform.
            if (Device.RuntimePlatform == "iOS")
            {
                Add("FallbackGeneralBoldFont", "NotoSans-SemiBold");
                Add("FallbackGeneralRegularFont", "NotoSans-Regular");
                Add("FallbackGeneralLightFont", "NotoSans-Light");
                Add("FallbackGeneralBlackFont", "NotoSans-Black");
                Add("FallbackGeneralBoldItalicFont", "NotoSans-BoldItalic");
            }
            else
            {
                Add("FallbackGeneralBoldFont", "NotoSans-SemiBold.ttf#NotoSans-SemiBold");
                Add("FallbackGeneralRegularFont", "NotoSans-Regular.ttf#NotoSans-Regular");
                Add("FallbackGeneralLightFont", "NotoSans-Light.ttf#NotoSans-Light");
                Add("FallbackGeneralBlackFont", "NotoSans-Black.ttf#NotoSans-Black");
                Add("FallbackGeneralBoldItalicFont", "NotoSans-BoldItalic.ttf#NotoSans-BoldItalic");
            }
        }
    }
}
