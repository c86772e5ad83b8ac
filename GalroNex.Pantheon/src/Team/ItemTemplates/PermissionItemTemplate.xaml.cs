/*
 * Code-behind for a Grid whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team.ItemTemplates
{
    public sealed partial class PermissionItemTemplate : Grid
    {
        public PermissionItemTemplate()
        {
            // Loads the paired XAML markup into this Grid.
            InitializeComponent();
        }
    }
}
