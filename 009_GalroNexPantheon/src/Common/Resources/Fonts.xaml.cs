using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Resources
{
    public sealed partial class Fonts : ResourceDictionary
    {
        public Fonts()
        {
            // Loads the XAML markup; without it, no font keys or merged brand and fallback sets
            // exist.
            InitializeComponent();
        }
    }
}
