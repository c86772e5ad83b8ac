/*
 * Pairs a URL string with an async command, ProceedUrl.
 */
using GalroNex.Pantheon.Core.Common.Utils;

namespace GalroNex.Pantheon.Core.Common.Helpers.View
{
    public class UrlCatchAction
    {
        public string Url { get; set; }
        public CustomAsyncCommand ProceedUrl { get; set; }
    }
}
