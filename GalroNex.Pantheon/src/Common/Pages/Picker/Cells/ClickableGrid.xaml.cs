/*
 * Grid whose content comes from its XAML, compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Pages.Picker.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClickableGrid:Grid
    {
        public ClickableGrid()
        : base()
        {
            // Without this call, nothing declared in the XAML is created.
            this.InitializeComponent();
        }
    }
}
