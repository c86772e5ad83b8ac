using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The app's resource dictionary and the languages that need fallback fonts.
    /// </summary>
    public interface IResourcesManager
    {
        string[] LatoFallbackLanguagesArray { get; }

        string[] AllerFallbackLanguagesArray { get; }

        string[] BrandSpecificFallbackLanguagesArray { get; }

        ResourceDictionary GetResources();
    }
}
