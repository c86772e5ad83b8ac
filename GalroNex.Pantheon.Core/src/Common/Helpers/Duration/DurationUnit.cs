/*
 * Defines three duration units whose titles are translated once, at type initialization, from
 * encoded resource keys.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Utils;
using System;
using System.Text;

namespace GalroNex.Pantheon.Core.Common.Helpers.Duration;

public sealed class DurationUnit
{
    #region Constructors

    /// <summary>
    /// The private constructor keeps the three static instances the only ones, so units can be
    /// compared by reference.
    /// </summary>
    private DurationUnit()
    {
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Translator.Instance must already be set when any unit is first touched, and the titles are
    /// not re-translated if the language changes later.
    /// </summary>
    public static DurationUnit Day { get; } = new()
    {
        Title = Translator.Instance.Translate(Base64Decode("SFJfRGF5cw=="), default, LetterCase.Default)
    };

    public static DurationUnit Week { get; } = new()
    {
        Title = Translator.Instance.Translate(Base64Decode("SFJfV2Vla3M="), default, LetterCase.Default)
    };

    public static DurationUnit Month { get; } = new()
    {
        Title = Translator.Instance.Translate(Base64Decode("SFJfTW9udGhz"), default, LetterCase.Default)
    };

    public string Title { get; set; }

    #endregion Properties

    #region Methods

    private static string Base64Decode(string value) => Encoding.UTF8.GetString(Convert.FromBase64String(value));

    #endregion Methods
}
