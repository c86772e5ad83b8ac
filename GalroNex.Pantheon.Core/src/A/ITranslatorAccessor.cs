/*
 * Exposes a settable ITranslator, so internal code can read or swap the translator.
 */
namespace A
{
    using GalroNex.Pantheon.Core.Abstractions.Base;

    internal interface ITranslatorAccessor
    {
        ITranslator Translator { get; set; }
    }
}
