/*
 * Exposes the current language as a string through a read-only property.
 */
namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface ILanguageProvider
    {
        string Language { get; }
    }
}
