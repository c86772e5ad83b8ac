/*
 * Saves, reads back and deletes a list of System.Net cookies synchronously.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Collections.Generic;
    using System.Net;

    public interface ICookieService
    {
        void DeleteSavedCookies();
        List<Cookie> GetCookies();
        void SaveCookies(List<Cookie> cookies);
    }
}
