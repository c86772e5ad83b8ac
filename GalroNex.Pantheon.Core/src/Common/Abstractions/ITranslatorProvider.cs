using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.Common.Abstractions;

/// <summary>
/// A provider for the current translator implementation.
/// </summary>
internal interface ITranslatorProvider
{
    /// <summary>
    /// Instance of a translator.
    /// </summary>
    public ITranslator Translator { get; set; }
}
