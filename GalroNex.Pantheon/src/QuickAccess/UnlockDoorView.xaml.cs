/*
 * Xamarin.Forms content view whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess
{
    public sealed partial class UnlockDoorView : ContentView
    {
        public UnlockDoorView()
        {
            // Builds the view's content from its paired XAML markup.
            InitializeComponent();
        }
    }
}
