/*
 * Declares the brand styles resource dictionary; its constructor adds no entries.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Brands
{
    public sealed class BrandStyles : ResourceDictionary
    {
        public BrandStyles()
        {

        }
    }
}
