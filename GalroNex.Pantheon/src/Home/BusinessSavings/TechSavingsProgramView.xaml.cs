/*
 * A content view with no behavior beyond its XAML markup.
 */
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Home.BusinessSavings
{
    public partial class TechSavingsProgramView : BaseContentView
    {
        public TechSavingsProgramView()
        {
            // Builds the elements declared in the paired XAML.
            this.InitializeComponent();
        }
    }
}
