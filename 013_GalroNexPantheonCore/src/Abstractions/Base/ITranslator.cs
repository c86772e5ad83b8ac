using System.Globalization;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface ITranslator
    {
        /// <summary>
        /// fallbackValue is used for a key that has no translation; letterCase changes the result's
        /// casing.
        /// </summary>
        string Translate(string key, string fallbackValue = null, LetterCase letterCase = LetterCase.Default);

        CultureInfo CurrentCultureInfo { get; set; }

        /// <summary>
        /// The current culture's name, e.g. "en-GB".
        /// </summary>
        string CurrentCulture => CurrentCultureInfo?.Name;

        /// <summary>
        /// Takes only a key, with no fallback or case argument.
        /// </summary>
        string this[string key] { get; }
    }

    public enum LetterCase
    {
        Default,
        Lower,
        Upper,
        UpperCase = Upper,
        CapitalizeEachWord
    }
}
