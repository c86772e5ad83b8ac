using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace GalroNex.Pantheon.Common.MarkupExtensions
{
    /// <summary>
    /// Represents the Xamarin.Forms custom markup extension that translates the specified string using
    /// appropriate localized resources for given locale and overrides for given white label.
    /// </summary>
    [ContentProperty(nameof(Key))]
    [AcceptEmptyServiceProvider]
    public class StaticTranslateExtension : CommonStaticTranslateExtension
    {
    }
}
