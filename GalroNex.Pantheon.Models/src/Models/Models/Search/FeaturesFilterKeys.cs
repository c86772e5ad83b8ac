/*
 * Holds the search feature filter key, whose text is Feature.
 */
namespace GalroNex.Pantheon.Models.Models.Search
{
    public static class FeaturesFilterKeys
    {
        public const string FEATURE_KEY = "Feature";
    }
}
