/*
 * Code-behind for a Xamarin.Forms resource dictionary; InitializeComponent loads its entries from
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Resources
{
    public sealed partial class Styles : ResourceDictionary
    {
        public Styles()
        {
            InitializeComponent();
        }
    }
}
