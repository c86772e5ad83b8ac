using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Loads the app's texts: from the cache, the server or the bundled English file, and switches
    /// language and the fonts it needs.
    /// </summary>
    public interface ITranslationManager
    {
        Task<Dictionary<string, string>> InitializeTranslations();

        Task<Dictionary<string, string>> UpdateTranslations(CultureInfo cultureInfo, CancellationToken cancellationToken = default);

        void UpdateStyles(CultureInfo cultureInfo, bool appInitialisation = false);

        Task<bool> UpdateTranslationsFromPreferences(CancellationToken cancellationToken = default);

        Task<bool> UpdateTranslationsFromDevicePreferences(CancellationToken cancellationToken = default);

        bool HasDevicePreferences();

        Task ReloadTranslationIfNeeded();
    }
}
