/*
 * Grid-based view whose children are declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NoInternetAccessComponent : Grid
    {
        /// <summary>
        /// Without InitializeComponent the XAML-declared children are never created.
        /// </summary>
        public NoInternetAccessComponent() => InitializeComponent();
    }
}
