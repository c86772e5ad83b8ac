/*
 * Serves the IResourcesManager abstraction by passing through the three fallback-language arrays
 * from FallbackFontLanguages and handing out the running application's resource dictionary.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Resources
{
    using Application = Xamarin.Forms.Application;

    public sealed class ResourceManager : IResourcesManager
    {
        public string[] LatoFallbackLanguagesArray => FallbackFontLanguages.LatoFallbackLanguagesArray;
        public string[] AllerFallbackLanguagesArray => FallbackFontLanguages.AllerFallbackLanguagesArray;
        public string[] BrandSpecificFallbackLanguagesArray => FallbackFontLanguages.BrandSpecificFallbackLanguagesArray;

        public ResourceDictionary GetResources()
        {
            // Reads Application.Current at call time, so it needs the Forms application to exist
            // before it is called.
            return Application.Current.Resources;
        }
    }
}
