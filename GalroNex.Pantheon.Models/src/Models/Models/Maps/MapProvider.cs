/*
 * Lists map providers; default(MapProvider) is Baidu (0), not Unknown (3), and GoogleMaps and Both
 * have no Description.
 */
using System.ComponentModel;

namespace GalroNex.Pantheon.Models.Models.Maps
{
    public enum MapProvider
    {
        [Description("baidu")]
        Baidu,
        [Description("google")]
        Google,
        [Description("apple")]
        Apple,
        [Description("unknown")]
        Unknown,
        GoogleMaps,
        Both
    }
}
