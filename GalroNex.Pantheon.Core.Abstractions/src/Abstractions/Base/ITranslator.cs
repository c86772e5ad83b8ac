/*
 * Contract for looking up localized strings by key, with an optional fallback and letter-case
 * transform, and for the culture in use.
 */
using System.Globalization;

namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface ITranslator
    {
        string Translate(string key, string fallbackValue = null, LetterCase letterCase = LetterCase.Default);

        CultureInfo CurrentCultureInfo { get; set; }

        /// <summary>
        /// The current culture's name, e.g. "en-GB".
        /// </summary>
        string CurrentCulture => CurrentCultureInfo?.Name;

        string this[string key] { get; }

        /// <summary>
        /// The pending invitation page's texts, each the translation of its own name.
        /// </summary>
        string SetupYourAccount => this[nameof(SetupYourAccount)];

        /// <summary>
        /// These are default interface members: each key is the property's own name through nameof,
        /// so renaming a property changes the key looked up.
        /// </summary>
        string YouHaveAlreadyRejectedToJoinTheAccount => this[nameof(YouHaveAlreadyRejectedToJoinTheAccount)];

        string WeCouldNotFindYourInvitationToJoinTheAccount => this[nameof(WeCouldNotFindYourInvitationToJoinTheAccount)];
    }

    /// <summary>
    /// Several names are aliases sharing one value: Unchanged equals Default, and UpperCase and
    /// Uppercase both equal Upper. Only seven distinct values exist, Default 0 through
    /// CapitalizeEachWord 6, so a switch cannot list two aliases of one value as separate cases.
    /// </summary>
    public enum LetterCase
    {
        Default,
        Lower,
        Upper,
        UpperCase = Upper,
        Sentence,
        Title,
        CamelCase,
        CapitalizeEachWord,
        TitleCase = Title,
        Unchanged = Default,
        Lowercase = Lower,
        Uppercase = Upper,
        SentenceCase = Sentence
    }
}
