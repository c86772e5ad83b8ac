/*
 * Opens a URI in the browser or the mail app for a recipient.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System;
    using System.Threading.Tasks;

    public interface IPolicyService
    {
        Task OpenBrowser(Uri uri);
        Task OpenEmailApp(string recipient);
    }
}
