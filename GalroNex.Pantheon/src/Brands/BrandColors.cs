/*
 * Registers the brand color palette as a resource dictionary, one Color per key parsed from a
 * six-digit hex string, so views look each color up by key. Each key can be added once; adding a
 * repeated key throws.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Brands
{
    public sealed class BrandColors : ResourceDictionary
    {
        public BrandColors()
        {
            // Spaces Brand Colors
            Add("PrimaryColor", Color.FromHex("e4b23a"));
            Add("PrimaryDarkColor", Color.FromHex("e4b23a"));
            Add("PrimaryBlackColor", Color.FromHex("333333"));
            Add("PrimaryTertiaryColor", Color.FromHex("a36a00"));
            Add("SecondaryColor", Color.FromHex("009a8a"));
            Add("SecondaryDarkColor", Color.FromHex("393939"));
            Add("PrimaryButtonTextColor", Color.FromHex("ffffff"));
            Add("MapStartingPointPinColor", Color.FromHex("0476d9"));
        }
    }
}
