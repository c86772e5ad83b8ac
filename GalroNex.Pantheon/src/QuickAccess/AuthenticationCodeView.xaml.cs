/*
 * Defines a content view whose markup is compiled at build time and whose constructor only loads
 * that markup.
 */
namespace GalroNex.Pantheon.QuickAccess
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using GalroNex.Pantheon.Common.Pages;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthenticationCodeView : BaseContentView
    {
        public AuthenticationCodeView()
        {
            // Builds the controls declared in the paired XAML, so named elements are usable only
            // after this call.
            InitializeComponent();
        }
    }
}
