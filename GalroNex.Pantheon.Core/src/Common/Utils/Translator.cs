using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Utils;

/// <summary>
/// Translates keys into translations.
/// </summary>
public sealed class Translator : ITranslator, INotifyPropertyChanged, ILanguageProvider
{
    private const string RightToLeftMark = "\u200F";

    /// <summary>
    /// The file storage cache.
    /// </summary>
    private readonly IFileStorageCache _fileStorageCache;

    /// <summary>
    /// The in memory cache.
    /// </summary>
    private readonly IInMemoryCache _inMemoryCache;

    /// <summary>
    /// The settings.
    /// </summary>
    private readonly ISettings _settings;

    /// <summary>
    /// The currently selected culture info.
    /// </summary>
    private CultureInfo _selectedCultureInfo;

    /// <summary>
    /// Gets the current translator: the one the container made last.
    /// </summary>
    public static ITranslator Instance { get; set; }

    /// <summary>
    /// Image name of a card type's icon, built from the card type id (e.g. card_type_3).
    /// </summary>
    public static string GetPaymentIconByPaymentType(int paymentTypeId) => $"card_type_{paymentTypeId}";

    /// <summary>
    /// Gets or sets the currently selected culture info.
    /// </summary>
    public CultureInfo CurrentCultureInfo
    {
        // Resolution order is the culture set on this instance, then the settings culture, then
        // the device UI culture.
        get
        {
            CultureInfo result;
            if (_selectedCultureInfo != null)
            {
                result = _selectedCultureInfo;
            }
            else if (_settings.CurrentCultureInfo != null)
            {
                result = _settings.CurrentCultureInfo;
            }
            else
            {
                result = CultureInfo.CurrentUICulture;
            }
            return result;
        }
        set
        {
            // Setting null makes the getter fall back to the settings or device culture again.
            _selectedCultureInfo = value;
            // Bindings listening for this name refresh after a culture change, which is how
            // translated text redraws.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(aba.cpo.Be()));
        }
    }

    /// <summary>
    /// Gets the name of the currently selected culture.
    /// </summary>
    public string Language => CurrentCultureInfo.Name;

    /// <summary>
    /// Occurs when a property
    /// changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Gets the translation for the specified key.
    /// </summary>
    public string this[string key] => Translate(key);

    /// <summary>
    /// Initializes a new instance of the <see cref="Translator" /> class.
    /// </summary>
    /// <param name="fileStorageCache">The file storage cache.</param>
    /// <param name="inMemoryCache">The in memory cache.</param>
    /// <param name="settings">The settings.</param>
    public Translator(IFileStorageCache fileStorageCache, IInMemoryCache inMemoryCache, ISettings settings)
    {
        _fileStorageCache = fileStorageCache;
        _inMemoryCache = inMemoryCache;
        _settings = settings;
        Instance = this;
    }

    /// <summary>
    /// Gets the translation for the specified key.
    /// </summary>
    /// <param name="key">
    /// The key to translate.
    /// </param>
    /// <param name="fallbackValue">
    /// A specified fallback value when the key does not match.
    /// </param>
    /// <param name="letterCase">
    /// Whether to change the casing of the string, default
    /// is to leave unchanged.
    /// </param>
    public string Translate(string key, string fallbackValue = null, LetterCase letterCase = LetterCase.Unchanged)
    {
        // Null, empty or whitespace keys return an empty string before any cache is read.
        if (string.IsNullOrWhiteSpace(key))
        {
            return string.Empty;
        }
        // Keys are matched in upper case, so cached dictionaries must hold upper-case keys;
        // "home.title" is looked up as "HOME.TITLE".
        key = key.ToUpperInvariant();

        // The in-memory dictionary is checked first and the file cache second, so a memory entry
        // hides the file entry for the same key.
        var memoryTranslations = _inMemoryCache.Get<Dictionary<string, string>>(aba.cpo.GU());
        if (memoryTranslations != null && memoryTranslations.TryGetValue(key, out var value))
        {
            return ApplyFormatting(value, letterCase);
        }
        var fileTranslations = _fileStorageCache.Get<Dictionary<string, string>>(aba.cpo.GU());
        if (fileTranslations != null && fileTranslations.TryGetValue(key, out var fileValue))
        {
            return ApplyFormatting(fileValue, letterCase);
        }
        // A caller's fallback wins over the default dictionary, so the defaults are only consulted
        // when no fallback is given or the fallback is blank.
        if (!string.IsNullOrWhiteSpace(fallbackValue))
        {
            return ApplyFormatting(fallbackValue, letterCase);
        }
        var defaultTranslations = _inMemoryCache.Get<Dictionary<string, string>>(aba.cpo.Gu());
        if (defaultTranslations != null && defaultTranslations.TryGetValue(key, out var defaultValue))
        {
            return ApplyFormatting(defaultValue, letterCase);
        }
        // Returned when nothing matched, already upper-cased, so a missing "home.title" shows as
        // "HOME.TITLE" on screen.
        return key;
    }

    private string ApplyFormatting(string value, LetterCase letterCase)
    {
        // For a right-to-left culture a mark is prepended before the case change, so every
        // translated, fallback or default value starts with it.
        if (CurrentCultureInfo.TextInfo.IsRightToLeft)
        {
            value = value?.Insert(0, aba.cpo.GV());
        }
        // Case is changed with the current culture's rules rather than invariant rules, so results
        // can differ between languages.
        return letterCase switch
        {
            LetterCase.Lowercase => value?.ToLower(CurrentCultureInfo), 
            LetterCase.Uppercase => value?.ToUpper(CurrentCultureInfo), 
            LetterCase.CapitalizeEachWord => value == null ? null : CurrentCultureInfo.TextInfo.ToTitleCase(value),
            _ => value, 
        };
    }
}
