/*
 * Product variant ids as int constants; the values 1, 4 and 16 are compiled into the code that
 * uses them.
 */
namespace GalroNex.Pantheon.Models.Models.Products
{
    public static class ProductVariantConstants
    {
        public const int BusinessAddress = 1;
        public const int VirtualOffice = 4;
        public const int BusinessContinuity = 16;
    }
}
