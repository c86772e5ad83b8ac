/*
 * Holds the brand letter-spacing value as a double resource under one key.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Brands
{
    public sealed class BrandDimensions : ResourceDictionary
    {
        public BrandDimensions()
        {
            // Spaces Brand Dimensions
            Add("LetterSpacingDimen", -0.3);
        }
    }
}
