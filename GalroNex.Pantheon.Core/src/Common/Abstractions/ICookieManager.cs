/*
 * Clears every stored cookie asynchronously.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;

    public interface ICookieManager
    {
        Task ClearAllCookiesAsync();
    }
}
