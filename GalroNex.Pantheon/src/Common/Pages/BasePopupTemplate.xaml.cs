/*
 * Grid whose layout and children come from its paired XAML file.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Pages
{
    public partial class BasePopupTemplate : Grid
    {
        public BasePopupTemplate()
        {
            // Loads the XAML content; must run before anything uses it.
            InitializeComponent();
        }
    }
}
