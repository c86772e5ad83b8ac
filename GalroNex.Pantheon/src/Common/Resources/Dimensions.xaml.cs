/*
 * Code-behind for a XAML resource dictionary whose constructor fills it from its paired markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Resources
{
    public sealed partial class Dimensions : ResourceDictionary
    {
        public Dimensions()
        {
            InitializeComponent();
        }
    }
}
