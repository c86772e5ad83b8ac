using System.Linq;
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

            // The XAML compiler would replace each OnPlatform by this platform's value; with the
            // XAML loaded at run time that is done here, so code reading a font key gets a string.
            foreach (var key in Keys.ToList())
            {
                if (this[key] is OnPlatform<string> onPlatform)
                {
                    this[key] = (string)onPlatform;
                }
            }
        }
    }
}
