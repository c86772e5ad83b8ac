/*
 * Places a string on the clipboard asynchronously.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;

    public interface IClipboardService
    {
        Task SetTextAsync(string text);
    }
}
